/*
 * Aggregate row with no key property; all five values are nullable, so any of them may be absent.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Summary
    {
        public int? ClientID { get; set; }
        public int? JobCount { get; set; }
        public int? JobTypeID { get; set; }
        public int? LocationID { get; set; }
        public DateTime? SummaryDate { get; set; }
    }
}
