/*
 * Holds one subcontract record as settable properties with no behavior; its long key matches the
 * long? SubContractID carried by SubContractSampleDetail and SubContractTestDetail, so those
 * values assign back with .Value or a null check.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubContract
    {
        public string ActionRequired { get; set; }
        public string Attention { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? EmailTemplateID { get; set; }
        public int? Flags { get; set; }
        public string Info { get; set; }
        public string InstructedBy { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        /// <summary>
        /// Overtime is decimal?, so null stays distinct from zero.
        /// </summary>
        public decimal? Overtime { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// RecordID here is long?, whereas TransactionLog and TransactionLogEvent hold RecordID as
        /// a string, so comparing them needs a conversion.
        /// </summary>
        public long? RecordID { get; set; }
        public string Remark { get; set; }
        public DateTime? SubContractDate { get; set; }
        public string SubContractEmail { get; set; }
        public long SubContractID { get; set; }
        public string SubContractNumber { get; set; }
        public string Type { get; set; }
    }
}
