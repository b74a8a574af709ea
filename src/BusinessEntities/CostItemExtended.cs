/*
 * Holds one extended cost line as settable fields: amounts, a quantity range and descriptive text.
 * Every field except the key accepts null, and nothing here checks the ranges.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItemExtended
    {
        public string ActionRequired { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// Money and quantity fields are decimal?, which keeps base-10 values exact and allows null
        /// when unset.
        /// </summary>
        public decimal? CostAmount { get; set; }
        public string CostCode { get; set; }
        public string CostDesc { get; set; }
        public int CostItemExtendedID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public decimal? FromQty { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public decimal? MaxCostAmount { get; set; }
        public decimal? MinCostAmount { get; set; }
        public decimal? PortionSize { get; set; }
        public decimal? PriceByValueUnit { get; set; }
        /// <summary>
        /// RecordID is text here, while ElementAdditionalUnit and GradeToObject hold it as long?.
        /// </summary>
        public string RecordID { get; set; }
        public int? Sequence { get; set; }
        public decimal? ToQty { get; set; }
    }
}
