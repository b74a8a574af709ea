/*
 * Flat, mutable record for one invoice line: cost item and code, unit count, discount, tax and
 * subtotal amounts, storage counts and audit fields. It does no arithmetic, so SubTotal and GST
 * hold whatever the writer stored and are not derived here from CostAmount, NoOfUnits or Discount.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceDetail
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string BelongsTo { get; set; }
        public string BusinessUnitName { get; set; }
        public int? ContractDetailID { get; set; }
        public decimal? CostAmount { get; set; }
        public string CostCode { get; set; }
        public string CostDesc { get; set; }
        public int? CostItemUnitID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal? Discount { get; set; }
        public string DiscountType { get; set; }
        public decimal? DiscountValue { get; set; }
        public string FlexItemNumber { get; set; }
        public decimal? GST { get; set; }
        public int InvoiceDetailID { get; set; }
        public int? InvoiceID { get; set; }
        /// <summary>
        /// A long, matching Job.JobID, while InvoiceID beside it is an int.
        /// </summary>
        public long? JobID { get; set; }
        public int? JobStorageRegimeID { get; set; }
        public int? LanguageID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? NoOfUnits { get; set; }
        public string RecordID { get; set; }
        public int? StorageActionID { get; set; }
        public int? StorageDaysBillable { get; set; }
        public int? StorageDaysHeld { get; set; }
        public bool? StorageFlag { get; set; }
        public int? StorageMaterialTypeID { get; set; }
        public int? StorageSampleCount { get; set; }
        public decimal? SubTotal { get; set; }
        public string TaxRateCode { get; set; }
        public string TranslatedDesc { get; set; }
        /// <summary>
        /// Unlike the nullable amounts above, this is a plain decimal, so an unset value reads as 0
        /// rather than null.
        /// </summary>
        public decimal UnitNum { get; set; }
    }
}
