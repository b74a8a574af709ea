using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InvoiceCalConfigDetailRepository : Repository<InvoiceCalConfigDetail>
    {
        public InvoiceCalConfigDetailRepository(string databaseName) : base(databaseName, "InvoiceCalConfigDetailID")
        {
        }

        public List<InvoiceCalConfigDetail> GetAllFromInvoiceCalConfigDetail()
        {
            return GetAll();
        }

        public InvoiceCalConfigDetail GetInvoiceCalConfigDetailByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID)
        {
            return GetOne(invoiceCalConfigDetailID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of InvoiceCalConfigDetail, so they filter nothing.
        /// </summary>
        public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailSearch(int? arg0, int? arg1, string arg2, int? arg3, int? arg4, int? arg5, int? arg6, string arg7)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }

        /// <summary>
        /// The contract's details whose Flags share no bit with flags (a null Flags has none).
        /// </summary>
        public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailByContractandNotFlags(int contractID, int flags)
        {
            return Query<InvoiceCalConfigDetail>("SELECT * FROM " + Table + " WHERE ContractID = @contractID AND (IFNULL(Flags, 0) & @flags) = 0", new { contractID, flags });
        }

        /// <summary>
        /// The contract's details whose Flags share at least one bit with flags.
        /// </summary>
        public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailByContractandWithFlags(int contractID, int flags)
        {
            return Query<InvoiceCalConfigDetail>("SELECT * FROM " + Table + " WHERE ContractID = @contractID AND (IFNULL(Flags, 0) & @flags) <> 0", new { contractID, flags });
        }
    }
}
