/*
 * Links contract invoice calculation entries through nullable ints for contract, adhoc, cost item
 * category, calculation config detail, sample and work type. Here SampleID is int?, while
 * BatchObjects and ChartDataPoint use long?.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContractInvoiceCalculation
    {
        public int? AdhocID { get; set; }
        public int? ContractID { get; set; }
        public int ContractInvoiceCalculationID { get; set; }
        public int? CostItemCategoryID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? InvoiceCalcConfigDetailID { get; set; }
        public int? SampleID { get; set; }
        public int? WorkTypeID { get; set; }
    }
}
