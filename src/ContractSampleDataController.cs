/*
 * Provides create, read, update, delete and search access to ContractSample records through one
 * static repository, built once in the static constructor and shared by every instance. The
 * single-item methods call the repository directly, and the list forms repeat those calls in list
 * order. ProcessManyContractSampleXML writes all items into one XML document for a single
 * repository call, then returns that call's list. Search unpacks fourteen int slots and six string
 * slots from a WCFSearchParameter into the repository's filter arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ContractSampleDataController : IDALDataController<ContractSample>
    {
        /// <summary>
        /// Static, so all instances share it; the static constructor sets it before first use.
        /// </summary>
        private static ContractSampleRepository repository;

        /// <summary>
        /// Passes a fixed name string to the repository; an exception here makes every later use of
        /// the class throw TypeInitializationException.
        /// </summary>
        static ContractSampleDataController()
        { repository = new ContractSampleRepository("Oblavan"); }

        public  ContractSample GetOne(int ID)
        {
            return repository.GetContractSampleByContractSampleID(ID);
        }

        /// <summary>
        /// A null list throws. Otherwise one lookup runs per ID, in input order, so [3, 3] gives
        /// two entries and an empty list gives an empty result.
        /// </summary>
        public  List<ContractSample> GetMany(List<int> ID)
        {
            if (ID == null)
            {
                throw new Exception("You must supply an id for ContractSample.GetMany.");
            }

            List<ContractSample> output = new List<ContractSample>();
            foreach (int id in ID)			    
            {
                output.Add(repository.GetContractSampleByContractSampleID(id));	
            }
            return output;

        }
		
		
		public  List<ContractSample> GetAll()
        {
            return repository.GetAllFromContractSample();
        }
        /// <summary>
        /// Returns the instance it received, so any changes Add makes to it are visible to the
        /// caller.
        /// </summary>
        public  ContractSample InsertOne(ContractSample domainObject)
        {
            repository.Add(domainObject 
                    );
            return domainObject;
        }
        /// <summary>
        /// Adds one item at a time and collects the same references in order; if one Add throws,
        /// the items before it have already been added.
        /// </summary>
        public  List<ContractSample> InsertMany(List<ContractSample> domainObject)
        {
             List<ContractSample> output = new List<ContractSample>();
             foreach (ContractSample d in domainObject)
             {
                repository.Add(d 
                        );
                output.Add(d);
             }
             return output; 
        }
        public  void UpdateOne(ContractSample domainObject)
        {
            repository.Save(domainObject
                    );
        }

        /// <summary>
        /// Saves items in list order, one repository call each; a failure partway leaves the
        /// earlier ones saved.
        /// </summary>
        public  void UpdateMany(List<ContractSample> domainObject)
        {
            foreach (ContractSample d in domainObject)
            {
                repository.Save(d
                        );
            }
        }

        /// <summary>
        /// Only ContractSampleID is read; a null object throws NullReferenceException.
        /// </summary>
        public  void DeleteOne(ContractSample domainObject)
        {
            repository.Remove(domainObject.ContractSampleID);

        }
        public  void DeleteMany(List<ContractSample> domainObject)
        {
            foreach (ContractSample d in domainObject)
            {
                repository.Remove(d.ContractSampleID);
            }
        }

	    /// <summary>
	    /// Sends every item in one XML string and one repository call, so element names must match
	    /// what the repository parses. Each nullable ID, Flags and date field writes an empty
	    /// element when it has no value, so all records carry the same elements.
	    /// </summary>
	    public List<ContractSample> ProcessManyContractSampleXML(List<ContractSample> items)
        {
            //Create XML string
            StringBuilder xmlString = new StringBuilder("<ContractSamples>");
            foreach (ContractSample o in items)
            {
            	// AppendLine puts a line break after each element; the root start tag from the
            	// constructor has none, so the first record follows it on the same line.
            	xmlString.AppendLine("<ContractSample>");
                	xmlString.AppendLine("<ContractSampleID>" + o.ContractSampleID.ToString() + "</ContractSampleID>");
                	xmlString.AppendLine("<ContractID>" + o.ContractID.ToString() + "</ContractID>");
                    // ProductID and the other nullable IDs are written from Value only when
                    // present; for example, ProductID 42 gives <ProductID>42</ProductID>, and a
                    // missing one gives <ProductID></ProductID>.
                    if (!o.ProductID.HasValue)
                    {
                        xmlString.AppendLine("<ProductID></ProductID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<ProductID>" + o.ProductID.Value.ToString() + "</ProductID>");
                    }
                    if (!o.ProductGradeID.HasValue)
                    {
                        xmlString.AppendLine("<ProductGradeID></ProductGradeID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<ProductGradeID>" + o.ProductGradeID.Value.ToString() + "</ProductGradeID>");
                    }
                	// The free-text fields pass through Global.ReplaceSepciaCharacterXML;
                	// ActionRequired does too.
                	xmlString.AppendLine("<ClientSampleNo>" + Global.ReplaceSepciaCharacterXML(o.ClientSampleNo) + "</ClientSampleNo>");
                	xmlString.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(o.Description) + "</Description>");
                    if (!o.SamplingPointID.HasValue)
                    {
                        xmlString.AppendLine("<SamplingPointID></SamplingPointID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<SamplingPointID>" + o.SamplingPointID.Value.ToString() + "</SamplingPointID>");
                    }
                    if (!o.SampleTypeID.HasValue)
                    {
                        xmlString.AppendLine("<SampleTypeID></SampleTypeID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<SampleTypeID>" + o.SampleTypeID.Value.ToString() + "</SampleTypeID>");
                    }
                	// Source, SampleMethod and Accreditation are free text and go through the same
                	// helper as ClientSampleNo and Description.
                	xmlString.AppendLine("<Source>" + Global.ReplaceSepciaCharacterXML(o.Source) + "</Source>");
                	xmlString.AppendLine("<SampleMethod>" + Global.ReplaceSepciaCharacterXML(o.SampleMethod) + "</SampleMethod>");
                	xmlString.AppendLine("<Accreditation>" + Global.ReplaceSepciaCharacterXML(o.Accreditation) + "</Accreditation>");
                    if (!o.Flags.HasValue)
                    {
                        xmlString.AppendLine("<Flags></Flags>");
                    }
                    else
                    {
                        xmlString.AppendLine("<Flags>" + o.Flags.Value.ToString() + "</Flags>");
                    }
                    if (!o.CreatedOn.HasValue)
                    {
                        xmlString.AppendLine("<CreatedOn></CreatedOn>");
                    }
                    else
                    {
                        // 12-hour time with an AM/PM marker, e.g. 14:05:09 becomes "02:05:09 PM";
                        // the marker follows the invariant culture.
                        xmlString.AppendLine("<CreatedOn>" + o.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                    }
                	xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(o.CreatedBy) + "</CreatedBy>");
                    // LastUpdatedOn uses the same 12-hour pattern with AM/PM as CreatedOn, so both
                    // dates read the same way.
                    if (!o.LastUpdatedOn.HasValue)
                    {
                        xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                    }
                    else
                    {
                        xmlString.AppendLine("<LastUpdatedOn>" + o.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    }
                	xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(o.LastUpdatedBy) + "</LastUpdatedBy>");
                    // Null and empty text both give an empty element; only non-empty text goes
                    // through the helper.
                    if (string.IsNullOrEmpty(o.ActionRequired))
                    {
                        xmlString.AppendLine("<ActionRequired></ActionRequired>");
                    }
                    else
                    {
                        xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(o.ActionRequired) + "</ActionRequired>");
                    }
            	xmlString.AppendLine("</ContractSample>");
            } 
            xmlString.AppendLine("</ContractSamples>");
            return repository.ProcessManyContractSampleXML(xmlString.ToString());
        }

    
        /// <summary>
        /// Slot positions form the contract with the caller: SearchInts 7 to 11 are operator codes,
        /// paired in order with SearchStrings 0 to 4 (ClientSampleNo through Accreditation). Active
        /// and Status are plain int filters. SearchStrings[5] holds ActionRequired and has no
        /// operator code.
        /// </summary>
        public  List<ContractSample> Search(WCFSearchParameter domainObject)
        {
            int? where_ContractSampleID = domainObject.SearchInts[0];
            int? where_ContractID = domainObject.SearchInts[1];
            int? where_ProductID = domainObject.SearchInts[2];
            int? where_ProductGradeID = domainObject.SearchInts[3];
            int? where_SamplingPointID = domainObject.SearchInts[4];
            int? where_SampleTypeID = domainObject.SearchInts[5];
            int? where_Flags = domainObject.SearchInts[6];
            int? where_ClientSampleNo_operator = domainObject.SearchInts[7];
            int? where_Description_operator = domainObject.SearchInts[8];
            int? where_Source_operator = domainObject.SearchInts[9];
            int? where_SampleMethod_operator = domainObject.SearchInts[10];
            int? where_Accreditation_operator = domainObject.SearchInts[11];
            int? where_Active = domainObject.SearchInts[12];
            int? where_Status = domainObject.SearchInts[13];
            string where_ClientSampleNo = domainObject.SearchStrings[0];
            string where_Description = domainObject.SearchStrings[1];
            string where_Source = domainObject.SearchStrings[2];
            string where_SampleMethod = domainObject.SearchStrings[3];
            string where_Accreditation = domainObject.SearchStrings[4];
            string where_ActionRequired = domainObject.SearchStrings[5];


            // The arguments mix plain filters with the StringOp results, in an order unlike the
            // slot order; for example, SamplingPointID comes after Description, so each position
            // must match the repository method's parameter list.
            return repository.GetContractSampleSearch(
                 where_ContractSampleID, 
                where_ContractID, 
                where_ProductID, 
                where_ProductGradeID, 
                SearchHelper.StringOp(where_ClientSampleNo_operator, where_ClientSampleNo), 
                SearchHelper.StringOp(where_Description_operator, where_Description), 
                where_SamplingPointID, 
                where_SampleTypeID, 
                SearchHelper.StringOp(where_Source_operator, where_Source), 
                SearchHelper.StringOp(where_SampleMethod_operator, where_SampleMethod), 
                SearchHelper.StringOp(where_Accreditation_operator, where_Accreditation), 
                where_Flags, 
                where_Active, 
                where_Status, 
                 where_ActionRequired 
                );
        }

        
    }
}
