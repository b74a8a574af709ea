using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InvoiceDetailRepository : Repository<InvoiceDetail>
    {
        public InvoiceDetailRepository(string databaseName) : base(databaseName, "InvoiceDetailID")
        {
        }

        public List<InvoiceDetail> GetAllFromInvoiceDetail()
        {
            return GetAll();
        }

        public InvoiceDetail GetInvoiceDetailByInvoiceDetailID(int invoiceDetailID)
        {
            return GetOne(invoiceDetailID);
        }

        /// <summary>
        /// totalAmount name no column of InvoiceDetail, so they filter nothing.
        /// </summary>
        public List<InvoiceDetail> GetInvoiceDetailSearch(int? invoiceID, int? contractDetailID, string costCode, string businessUnitName, decimal? totalAmount, int? costItemUnitID, decimal? subTotal, long? recordID, int? jobID, bool? gST, int? storageMaterialTypeID, int? storageActionID, string belongsTo)
        {
            return Search(new { invoiceID, contractDetailID, costCode, businessUnitName, totalAmount, costItemUnitID, subTotal, recordID, jobID, gST, storageMaterialTypeID, storageActionID, belongsTo });
        }

        public List<InvoiceDetail> GetManyInvoiceDetailsByField(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public List<InvoiceDetail> ProcessManyInvoiceDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
