/*
 * Plain event record with a long key; OutCome is int?, LogLevel is free text, and the string
 * RecordID carries no typed link back to TransactionLog, though both types spell their BelongTo
 * property the same way.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TransactionLogEvent
    {
        public string ActionRequired { get; set; }
        public string BelongTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string EventMessage { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LogLevel { get; set; }
        public int? OutCome { get; set; }
        public string RecordID { get; set; }
        public long TransactionLogEventID { get; set; }
    }
}
