/*
 * Provides create, read, update, delete and search access to ContractDetailExtended records by
 * passing each call to one static repository. The static constructor builds that repository once,
 * and every instance shares it. The list forms call the repository once per item, in list order,
 * with no batching. ProcessManyContractDetailExtendedXML instead turns all items into one XML
 * document and sends it in a single repository call. Search unpacks positional slots from a
 * WCFSearchParameter into named filters.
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
    public class ContractDetailExtendedDataController : IDALDataController<ContractDetailExtended>
    {
        /// <summary>
        /// Static, so all controller instances share this repository; the static constructor
        /// assigns it before any member is first used.
        /// </summary>
        private static ContractDetailExtendedRepository repository;

        /// <summary>
        /// Runs once per application domain and passes a fixed name string to the repository; if it
        /// throws, later uses of the class fail with TypeInitializationException.
        /// </summary>
        static ContractDetailExtendedDataController()
        { repository = new ContractDetailExtendedRepository("Oblavan"); }

        public  ContractDetailExtended GetOne(int ID)
        {
            return repository.GetContractDetailExtendedByContractDetailExtendedID(ID);
        }

        /// <summary>
        /// A null list throws before any lookup, and an empty list returns an empty list. Each ID
        /// gets its own lookup and results keep input order, so [5, 5] gives two entries fetched
        /// separately.
        /// </summary>
        public  List<ContractDetailExtended> GetMany(List<int> ID)
        {
            if (ID == null)
            {
                throw new Exception("You must supply an id for ContractDetailExtended.GetMany.");
            }

            List<ContractDetailExtended> output = new List<ContractDetailExtended>();
            foreach (int id in ID)			    
            {
                output.Add(repository.GetContractDetailExtendedByContractDetailExtendedID(id));	
            }
            return output;

        }
		
		
		public  List<ContractDetailExtended> GetAll()
        {
            return repository.GetAllFromContractDetailExtended();
        }
        /// <summary>
        /// Returns the same instance it was given, so any fields that Add sets on it are visible to
        /// the caller.
        /// </summary>
        public  ContractDetailExtended InsertOne(ContractDetailExtended domainObject)
        {
            repository.Add(domainObject 
                    );
            return domainObject;
        }
        /// <summary>
        /// Adds items one at a time; if an Add throws, the earlier items have already been passed
        /// on and no list is returned. The output holds the input references in the same order.
        /// </summary>
        public  List<ContractDetailExtended> InsertMany(List<ContractDetailExtended> domainObject)
        {
             List<ContractDetailExtended> output = new List<ContractDetailExtended>();
             foreach (ContractDetailExtended d in domainObject)
             {
                repository.Add(d 
                        );
                output.Add(d);
             }
             return output; 
        }
        public  void UpdateOne(ContractDetailExtended domainObject)
        {
            repository.Save(domainObject
                    );
        }

        public  void UpdateMany(List<ContractDetailExtended> domainObject)
        {
            foreach (ContractDetailExtended d in domainObject)
            {
                repository.Save(d
                        );
            }
        }

        /// <summary>
        /// Only the ID reaches the repository; the object's other fields are not read.
        /// </summary>
        public  void DeleteOne(ContractDetailExtended domainObject)
        {
            repository.Remove(domainObject.ContractDetailExtendedID);

        }
        public  void DeleteMany(List<ContractDetailExtended> domainObject)
        {
            foreach (ContractDetailExtended d in domainObject)
            {
                repository.Remove(d.ContractDetailExtendedID);
            }
        }

	    /// <summary>
	    /// All items go into one XML string and one repository call, so these element names must
	    /// match what the repository parses. Nullable fields with no value still get an empty
	    /// element, which keeps every record's shape the same.
	    /// </summary>
	    public List<ContractDetailExtended> ProcessManyContractDetailExtendedXML(List<ContractDetailExtended> items)
        {
            //Create XML string
            StringBuilder xmlString = new StringBuilder("<ContractDetailExtendeds>");
            foreach (ContractDetailExtended o in items)
            {
            	// AppendLine puts a line break after each element; the root start tag comes from
            	// the constructor without one, so the first record starts on the same line.
            	xmlString.AppendLine("<ContractDetailExtended>");
                	xmlString.AppendLine("<ContractDetailExtendedID>" + o.ContractDetailExtendedID.ToString() + "</ContractDetailExtendedID>");
                	xmlString.AppendLine("<ContractID>" + o.ContractID.ToString() + "</ContractID>");
                	// BelongsTo, RecordID and ActionRequired pass through Global.ReplaceSepciaCharacterXML,
                	// like CreatedBy and LastUpdatedBy.
                	xmlString.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(o.BelongsTo) + "</BelongsTo>");
                	xmlString.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(o.RecordID) + "</RecordID>");
                    if (!o.SequenceNo.HasValue)
                    {
                        xmlString.AppendLine("<SequenceNo></SequenceNo>");
                    }
                    else
                    {
                        xmlString.AppendLine("<SequenceNo>" + o.SequenceNo.Value.ToString() + "</SequenceNo>");
                    }
                    if (!o.Active.HasValue)
                    {
                        xmlString.AppendLine("<Active></Active>");
                    }
                    else
                    {
                        // bool.ToString writes "True" or "False", not 1 or 0.
                        xmlString.AppendLine("<Active>" + o.Active.Value.ToString() + "</Active>");
                    }
                    if (!o.Flags.HasValue)
                    {
                        xmlString.AppendLine("<Flags></Flags>");
                    }
                    else
                    {
                        // Calling ToString on the nullable gives the same text as on Value,
                        // because HasValue is true in this branch.
                        xmlString.AppendLine("<Flags>" + o.Flags.ToString() + "</Flags>");
                    }
                	xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(o.CreatedBy) + "</CreatedBy>");
                    if (!o.CreatedOn.HasValue)
                    {
                        xmlString.AppendLine("<CreatedOn></CreatedOn>");
                    }
                    else
                    {
                        // The "hh ... tt" pattern gives a 12-hour clock with an AM/PM marker, e.g.
                        // 14:05:09 on 3 March 2021 becomes "2021-03-03 02:05:09 PM"; the marker
                        // text follows the invariant culture.
                        xmlString.AppendLine("<CreatedOn>" + o.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                    }
                	xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(o.LastUpdatedBy) + "</LastUpdatedBy>");
                    if (!o.LastUpdatedOn.HasValue)
                    {
                        xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                    }
                    else
                    {
                        xmlString.AppendLine("<LastUpdatedOn>" + o.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    }
                    // Null and empty text both give an empty element; only non-empty text goes
                    // through the replacement helper.
                    if (string.IsNullOrEmpty(o.ActionRequired))
                    {
                        xmlString.AppendLine("<ActionRequired></ActionRequired>");
                    }
                    else
                    {
                        xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(o.ActionRequired) + "</ActionRequired>");
                    }
            	xmlString.AppendLine("</ContractDetailExtended>");
            } 
            xmlString.AppendLine("</ContractDetailExtendeds>");
            return repository.ProcessManyContractDetailExtendedXML(xmlString.ToString());
        }

    
        public  List<ContractDetailExtended> Search(WCFSearchParameter domainObject)
        {
            // Slot positions form the contract with the caller: SearchObjects[0] must hold a bool
            // or null, or the cast throws InvalidCastException. SearchInts is read up to index 6
            // and SearchStrings up to index 2.
            bool? mode = (bool?)domainObject.SearchObjects[0];
            int? where_ContractDetailExtendedID = domainObject.SearchInts[0];
            int? where_ContractID = domainObject.SearchInts[1];
            int? where_Active = domainObject.SearchInts[2];
            // Slots 3 and 4 hold operator codes, not values; SearchHelper.StringOp pairs each one
            // with its text slot to make a single argument.
            int? where_BelongsTo_operator = domainObject.SearchInts[3];
            int? where_RecordID_operator = domainObject.SearchInts[4];
            int? where_SequenceNo = domainObject.SearchInts[5];
            int? where_Flags = domainObject.SearchInts[6];
            string where_BelongsTo = domainObject.SearchStrings[0];
            string where_RecordID = domainObject.SearchStrings[1];
            string where_CreatedBy = domainObject.SearchStrings[2];


            // Active arrives as int, but the repository takes a short, so a present value is cast
            // (1 becomes (short)1) and a missing one stays null. The argument order differs from
            // the slot order, so a change on either side moves filters.
            return repository.GetContractDetailExtendedSearch(
                 where_ContractDetailExtendedID, 
                where_ContractID, 
                SearchHelper.StringOp(where_BelongsTo_operator, where_BelongsTo), 
                SearchHelper.StringOp(where_RecordID_operator, where_RecordID), 
                where_Active
                     == null ? null : (short)where_Active.Value, 
                mode, 
                 where_SequenceNo , 
                 where_Flags , 
                 where_CreatedBy 
                );
        }

        
    }
}
