/*
 * Reads and searches ContractInvoiceCalculation records through the generic Repository base. It
 * also adds a bulk insert that parses an XML document into entities and stores them one by one.
 * The insert runs all of its adds and read-backs inside one InTransaction callback and passes the
 * same transaction to each base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ContractInvoiceCalculationRepository : Repository<ContractInvoiceCalculation>
    {
        public ContractInvoiceCalculationRepository(string databaseName) : base(databaseName, "ContractInvoiceCalculationID")
        {
        }

        public List<ContractInvoiceCalculation> GetAllFromContractInvoiceCalculation()
        {
            return GetAll();
        }

        public ContractInvoiceCalculation GetContractInvoiceCalculationByContractInvoiceCalculationID(int contractInvoiceCalculationID)
        {
            return GetOne(contractInvoiceCalculationID);
        }

        public List<ContractInvoiceCalculation> GetContractInvoiceCalculationSearch(int? where_ContractInvoiceCalculationID, int? where_ContractID, int? where_WorkTypeID, int? where_CostItemCategoryID, int? where_InvoiceCalcConfigDetailID, int? where_AdhocID, int? where_SampleID, string where_CreatedBy)
        {
            // Every where_ parameter is sent under its bare column name; for example,
            // where_ContractID becomes ContractID.
            return Search(new { ContractInvoiceCalculationID = where_ContractInvoiceCalculationID, ContractID = where_ContractID, WorkTypeID = where_WorkTypeID, CostItemCategoryID = where_CostItemCategoryID, InvoiceCalcConfigDetailID = where_InvoiceCalcConfigDetailID, AdhocID = where_AdhocID, SampleID = where_SampleID, CreatedBy = where_CreatedBy });
        }

        /// <summary>
        /// Inserts every record of the document, each under a new key, and returns them as stored.
        /// </summary>
        public List<ContractInvoiceCalculation> InsertManySamplesJobCrossStandardCalculationXML(string xml)
        {
            return InTransaction(transaction =>
            {
                var stored = new List<ContractInvoiceCalculation>();
                foreach (ContractInvoiceCalculation item in ReadXML(xml))
                {
                    // The key read from the XML is zeroed, so whatever key the document carries is
                    // overwritten before the item reaches Add.
                    item.ContractInvoiceCalculationID = 0;
                    Add(item, transaction);
                    // The read-back uses the key the item holds after Add, so it depends on Add
                    // writing the generated key onto the item. The result list collects the stored
                    // copy, not the parsed one.
                    stored.Add(GetOne(item.ContractInvoiceCalculationID, transaction));
                }
                // When ReadXML yields no items, the loop never runs and the result is an empty
                // list.
                return stored;
            });
        }
    }
}
