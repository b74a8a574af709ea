/*
 * Holds one audit detail. AuditID and JobID are long?, so AuditID matches the long key on Audit,
 * while AuditTypeID and EventID are int?.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AuditDetail
    {
        public long AuditDetailID { get; set; }
        public long? AuditID { get; set; }
        public int? AuditTypeID { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public int? EventID { get; set; }
        public string EventType { get; set; }
        public long? JobID { get; set; }
    }
}
