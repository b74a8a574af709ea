using System.Collections.Generic;
using System.Linq;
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

        private const string FromCharges = "SELECT c.JobID, c.CostItemID AS ContractDetailID, c.Description AS CostDesc, c.Qty AS NoOfUnits, c.Price AS CostAmount, c.Total AS SubTotal,"
            + " ROUND(c.Total * @gST / 100.0, 2) AS GST, c.BelongsTo, c.RecordID, c.CreatedBy, c.CreatedOn FROM JobCharge c";

        /// <summary>
        /// One detail per charge of the job (JobCharge): its description, quantity, price and total.
        /// </summary>
        public List<InvoiceDetail> GetCostItemFromJobCharge(long jobID)
        {
            return Query<InvoiceDetail>(FromCharges + " WHERE c.JobID = @jobID ORDER BY c.JobChargeID", new { jobID, gST = (int?)null });
        }

        /// <summary>
        /// The job's charges not invoiced yet at the location (JobCharge.LocationId) whose cost item
        /// is of the category, as details; gST is the tax rate in percent (null: no tax). When
        /// tableName and fieldname are given, the units are the number of rows of that table whose
        /// field holds the job id, instead of the charge's quantity. contractID, parentContractID,
        /// invoiceCalConfigDetailID, receivedByRequired, tableFields, tableFields2 and fieldCount
        /// name nothing these tables hold, so they filter nothing.
        /// </summary>
        public List<InvoiceDetail> GetInvoiceDetailByCostItem(long jobID, int costItemCategory, int contractID, int parentContractID, int locationID, int? invoiceCalConfigDetailID, bool? receivedByRequired, int? gST, string tableFields, string tableFields2, string tableName, string fieldname, int? fieldCount)
        {
            List<InvoiceDetail> details = Query<InvoiceDetail>(FromCharges + " WHERE c.JobID = @jobID AND c.InvoiceID IS NULL AND c.LocationId = @locationID"
                + " AND c.CostItemID IN (SELECT CostItemID FROM CostItem WHERE CostItemCategory = @costItemCategory) ORDER BY c.JobChargeID",
                new { jobID, locationID, costItemCategory, gST });
            if (!string.IsNullOrEmpty(tableName) && !string.IsNullOrEmpty(fieldname))
            {
                int units = Query<int>("SELECT COUNT(*) FROM " + Quote(tableName) + " WHERE " + Quote(fieldname) + " = @jobID", new { jobID }).Single();
                details.ForEach(d => d.NoOfUnits = units);
            }
            return details;
        }

        /// <summary>
        /// The job's tests not invoiced yet at the location with the invoice basis, one detail per
        /// analysis code (CostCode) counting its tests as units. No price is held for a test, so
        /// gST, contractID and parentContractID apply to nothing here.
        /// </summary>
        public List<InvoiceDetail> GetCostItemForTest(long jobID, string invoiceBasis, int contractID, int parentContractID, int locationID, int? gST)
        {
            return Query<InvoiceDetail>("SELECT JobID, AnalysisCode AS CostCode, COUNT(*) AS NoOfUnits FROM Test"
                + " WHERE JobID = @jobID AND InvoiceBasis = @invoiceBasis AND LocationID = @locationID AND InvoiceID IS NULL GROUP BY JobID, AnalysisCode ORDER BY AnalysisCode",
                new { jobID, invoiceBasis, locationID });
        }

        /// <summary>
        /// The job's fixed, preparation and packaging charges: those not invoiced yet at the
        /// location whose cost item is of no category (neither a test nor a cost-item category),
        /// as details; invoiceBasis, when set, keeps the charges whose Description starts with it.
        /// gST is the tax rate in percent. contractID and parentContractID filter nothing.
        /// </summary>
        public List<InvoiceDetail> GetFixedNPrepNPakgInvoices(long jobID, string invoiceBasis, int contractID, int parentContractID, int locationID, int? gST)
        {
            return Query<InvoiceDetail>(FromCharges + " WHERE c.JobID = @jobID AND c.InvoiceID IS NULL AND c.LocationId = @locationID"
                + " AND c.CostItemID NOT IN (SELECT CostItemID FROM CostItem WHERE CostItemCategory IS NOT NULL)"
                + " AND (@invoiceBasis IS NULL OR c.Description LIKE @invoiceBasis || '%') ORDER BY c.JobChargeID",
                new { jobID, locationID, invoiceBasis, gST });
        }

        /// <summary>
        /// The invoice's details whose Active flag is active, summed per cost code.
        /// </summary>
        public List<InvoiceDetail> GetGroupedInvoicesByInvoiceID(int invoiceID, bool active)
        {
            return Query<InvoiceDetail>("SELECT InvoiceID, CostCode, MIN(CostDesc) AS CostDesc, SUM(NoOfUnits) AS NoOfUnits, SUM(SubTotal) AS SubTotal, SUM(GST) AS GST, @active AS Active FROM " + Table
                + " WHERE InvoiceID = @invoiceID AND Active = @active GROUP BY InvoiceID, CostCode ORDER BY CostCode", new { invoiceID, active });
        }
    }
}
