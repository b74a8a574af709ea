/*
 * Core record for one job: its long key, client, address, site, location and division links,
 * status, type and priority IDs, received date, day targets, ordering values and lock fields.
 * DivisionID is its only non-nullable int, so it reads as 0 until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Job
    {
        public int? ClientAddressID { get; set; }
        public int? ClientID { get; set; }
        public DateTime? DateReceived { get; set; }
        public int DivisionID { get; set; }
        public int? EstimatedDaysToFinish { get; set; }
        public long JobID { get; set; }
        public string JobName { get; set; }
        public int? JobTypeID { get; set; }
        public int? LocationID { get; set; }
        public string LockedBy { get; set; }
        public DateTime? LockedOn { get; set; }
        public int? PrebookSummaryOrder { get; set; }
        public int? PrepOrder { get; set; }
        public int? PriorityID { get; set; }
        public int? ProductionListPriority { get; set; }
        public int? SiteID { get; set; }
        public int? StatusID { get; set; }
        public int? TargetDaysToFinish { get; set; }
    }
}
