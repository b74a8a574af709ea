/*
 * Reads InvoiceCalConfigCostItemIdentify rows through the inherited Repository, keyed by
 * InvoiceCalConfigCostItemIdentifyID. Besides the key lookup and the search, it fetches the rows
 * of one invoice calculation config detail, either alone or together with a location. It does this
 * by handing GetManyWhere an anonymous object whose property names are the filter names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InvoiceCalConfigCostItemIdentifyRepository : Repository<InvoiceCalConfigCostItemIdentify>
    {
        public InvoiceCalConfigCostItemIdentifyRepository(string databaseName) : base(databaseName, "InvoiceCalConfigCostItemIdentifyID")
        {
        }

        public List<InvoiceCalConfigCostItemIdentify> GetAllFromInvoiceCalConfigCostItemIdentify()
        {
            return GetAll();
        }

        public InvoiceCalConfigCostItemIdentify GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyID(int invoiceCalConfigCostItemIdentifyID)
        {
            return GetOne(invoiceCalConfigCostItemIdentifyID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of InvoiceCalConfigCostItemIdentify, so they filter nothing.
        /// </summary>
        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentifySearch(int? arg0, int? arg1, string arg2, string arg3, int? arg4, int? arg5, int? arg6, string arg7)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }

        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID)
        {
            return GetManyWhere(new { invoiceCalConfigDetailID });
        }

        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentify(int invoiceCalConfigDetailID, int locationID)
        {
            // This matches the detail-only lookup above except that locationID is added as a
            // second filter value in the same object.
            return GetManyWhere(new { invoiceCalConfigDetailID, locationID });
        }
    }
}
