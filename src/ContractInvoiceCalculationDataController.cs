/*
 * Passes create, read, update, delete and search calls for ContractInvoiceCalculation records to
 * one static repository, built in the static constructor and shared by all instances. The list
 * forms loop over the single-item repository calls in list order. InsertManyXML writes every item
 * into one XML document and sends it in a single repository call, then returns that call's list.
 * Search maps positional slots from a WCFSearchParameter onto the repository's filter arguments.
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
    public class ContractInvoiceCalculationDataController : IDALDataController<ContractInvoiceCalculation>
    {
        /// <summary>
        /// All instances share this field, which the static constructor sets once with a fixed name
        /// string.
        /// </summary>
        private static ContractInvoiceCalculationRepository repository;

        static ContractInvoiceCalculationDataController()
        { repository = new ContractInvoiceCalculationRepository("Oblavan"); }

        public  ContractInvoiceCalculation GetOne(int ID)
        {
            return repository.GetContractInvoiceCalculationByContractInvoiceCalculationID(ID);
        }

        /// <summary>
        /// Throws on a null list; otherwise it does one lookup per ID in order, so a duplicate
        /// appears once per occurrence and an empty list gives an empty result.
        /// </summary>
        public  List<ContractInvoiceCalculation> GetMany(List<int> ID)
        {
            if (ID == null)
            {
                throw new Exception("You must supply an id for ContractInvoiceCalculation.GetMany.");
            }

            List<ContractInvoiceCalculation> output = new List<ContractInvoiceCalculation>();
            foreach (int id in ID)			    
            {
                output.Add(repository.GetContractInvoiceCalculationByContractInvoiceCalculationID(id));	
            }
            return output;

        }
		
		
		public  List<ContractInvoiceCalculation> GetAll()
        {
            return repository.GetAllFromContractInvoiceCalculation();
        }
        public  ContractInvoiceCalculation InsertOne(ContractInvoiceCalculation domainObject)
        {
            repository.Add(domainObject 
                    );
            return domainObject;
        }
        /// <summary>
        /// Returns the input objects in input order; if an Add throws, the loop stops and the
        /// earlier items have already been passed on.
        /// </summary>
        public  List<ContractInvoiceCalculation> InsertMany(List<ContractInvoiceCalculation> domainObject)
        {
             List<ContractInvoiceCalculation> output = new List<ContractInvoiceCalculation>();
             foreach (ContractInvoiceCalculation d in domainObject)
             {
                repository.Add(d 
                        );
                output.Add(d);
             }
             return output; 
        }
        public  void UpdateOne(ContractInvoiceCalculation domainObject)
        {
            repository.Save(domainObject
                    );
        }

        /// <summary>
        /// Saves items one at a time, so a failure partway leaves the earlier items already saved.
        /// </summary>
        public  void UpdateMany(List<ContractInvoiceCalculation> domainObject)
        {
            foreach (ContractInvoiceCalculation d in domainObject)
            {
                repository.Save(d
                        );
            }
        }

        /// <summary>
        /// Deletes by ID alone; the other fields are not read.
        /// </summary>
        public  void DeleteOne(ContractInvoiceCalculation domainObject)
        {
            repository.Remove(domainObject.ContractInvoiceCalculationID);

        }
        public  void DeleteMany(List<ContractInvoiceCalculation> domainObject)
        {
            foreach (ContractInvoiceCalculation d in domainObject)
            {
                repository.Remove(d.ContractInvoiceCalculationID);
            }
        }

    
        /// <summary>
        /// Reads SearchInts slots 0 to 6 and SearchStrings slot 0 by position, so the caller must
        /// fill them in this order. No operator codes are used here, so CreatedBy goes through
        /// unchanged.
        /// </summary>
        public  List<ContractInvoiceCalculation> Search(WCFSearchParameter domainObject)
        {
            int? where_ContractInvoiceCalculationID = domainObject.SearchInts[0];
            int? where_ContractID = domainObject.SearchInts[1];
            int? where_WorkTypeID = domainObject.SearchInts[2];
            int? where_CostItemCategoryID = domainObject.SearchInts[3];
            int? where_InvoiceCalcConfigDetailID = domainObject.SearchInts[4];
            int? where_AdhocID = domainObject.SearchInts[5];
            int? where_SampleID = domainObject.SearchInts[6];
            string where_CreatedBy = domainObject.SearchStrings[0];


            return repository.GetContractInvoiceCalculationSearch(
                 where_ContractInvoiceCalculationID, 
                where_ContractID, 
                where_WorkTypeID, 
                where_CostItemCategoryID, 
                where_InvoiceCalcConfigDetailID, 
                where_AdhocID, 
                where_SampleID, 
                 where_CreatedBy 
                );
        }

       
        /// <summary>
        /// Writes each item's fields as elements, each followed by a line break, then sends the
        /// whole string to InsertManySamplesJobCrossStandardCalculationXML in one call.
        /// </summary>
        public List<ContractInvoiceCalculation> InsertManyXML(List<ContractInvoiceCalculation> domainObjects)
        {
            //Create XML string
            StringBuilder xmlString = new StringBuilder("<ContractInvoiceCalculations>");
            foreach (ContractInvoiceCalculation o in domainObjects)
            {
            	xmlString.AppendLine("<ContractInvoiceCalculation>");
                	xmlString.AppendLine("<ContractInvoiceCalculationID>" + o.ContractInvoiceCalculationID.ToString() + "</ContractInvoiceCalculationID>");
                	xmlString.AppendLine("<ContractID>" + o.ContractID.ToString() + "</ContractID>");
                	xmlString.AppendLine("<WorkTypeID>" + o.WorkTypeID.ToString() + "</WorkTypeID>");
                	xmlString.AppendLine("<CostItemCategoryID>" + o.CostItemCategoryID.ToString() + "</CostItemCategoryID>");
                	xmlString.AppendLine("<InvoiceCalcConfigDetailID>" + o.InvoiceCalcConfigDetailID.ToString() + "</InvoiceCalcConfigDetailID>");
                	xmlString.AppendLine("<AdhocID>" + o.AdhocID.ToString() + "</AdhocID>");
                	xmlString.AppendLine("<SampleID>" + o.SampleID.ToString() + "</SampleID>");
                	// CreatedBy is concatenated as it stands; a null value gives an empty element,
                	// because string concatenation treats null as empty.
                	xmlString.AppendLine("<CreatedBy>" + o.CreatedBy + "</CreatedBy>");
                    // A missing CreatedOn still gets an empty element, so every record has the
                    // same elements. A present value uses the 12-hour pattern, so 14:05:09 is
                    // written as 02:05:09 PM.
                    if (!o.CreatedOn.HasValue)
                    {
						xmlString.AppendLine("<CreatedOn></CreatedOn>");
					}
					else
					{
						xmlString.AppendLine("<CreatedOn>" + o.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
					}
            	xmlString.AppendLine("</ContractInvoiceCalculation>");
            } 
            xmlString.AppendLine("</ContractInvoiceCalculations>");
            return repository.InsertManySamplesJobCrossStandardCalculationXML(xmlString.ToString());
        }
        
    }
}
