/*
 * Reads InvoiceCalConfigDetailCriteria rows through the inherited Repository, keyed by
 * InvoiceCalConfigDetailCriteriaID. The criteria of one config detail are fetched by that detail's
 * id, or by the detail id together with a location id. Both lookups pass one anonymous object to
 * GetManyWhere, so adding a filter means adding a property named for it.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InvoiceCalConfigDetailCriteriaRepository : Repository<InvoiceCalConfigDetailCriteria>
    {
        public InvoiceCalConfigDetailCriteriaRepository(string databaseName) : base(databaseName, "InvoiceCalConfigDetailCriteriaID")
        {
        }

        public List<InvoiceCalConfigDetailCriteria> GetAllFromInvoiceCalConfigDetailCriteria()
        {
            return GetAll();
        }

        public InvoiceCalConfigDetailCriteria GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaID(int invoiceCalConfigDetailCriteriaID)
        {
            return GetOne(invoiceCalConfigDetailCriteriaID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 name no column of InvoiceCalConfigDetailCriteria, so they filter nothing.
        /// </summary>
        public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCriteriaSearch(int? arg0, int? arg1, string arg2, string arg3, string arg4, int? arg5, int? arg6, int? arg7, string arg8)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 });
        }

        public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID)
        {
            return GetManyWhere(new { invoiceCalConfigDetailID });
        }

        public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCritera(int invoiceCalConfigDetailID, int locationID)
        {
            // The only difference from the call above is locationID, carried as a second property
            // of the filter object.
            return GetManyWhere(new { invoiceCalConfigDetailID, locationID });
        }
    }
}
