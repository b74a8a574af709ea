/*
 * Holds history values. ResultID is a non-nullable long, wider than Result.ResultID's int, and no
 * separate key exists.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultHistory
    {
        public long? AuditID { get; set; }
        public decimal? Entry { get; set; }
        public string FormatedEntry { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long ResultID { get; set; }
    }
}
