using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InvoiceCalConfigRepository : Repository<InvoiceCalConfig>
    {
        public InvoiceCalConfigRepository(string databaseName) : base(databaseName, "InvoiceCalConfigID")
        {
        }

        public List<InvoiceCalConfig> GetAllFromInvoiceCalConfig()
        {
            return GetAll();
        }

        public InvoiceCalConfig GetInvoiceCalConfigByInvoiceCalConfigID(int invoiceCalConfigID)
        {
            return GetOne(invoiceCalConfigID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of InvoiceCalConfig, so they filter nothing.
        /// </summary>
        public List<InvoiceCalConfig> GetInvoiceCalConfigSearch(int? arg0, int? arg1, int? arg2, int? arg3, int? arg4, int? arg5, int? arg6, string arg7)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }
    }
}
