/*
 * Data holder for a recurring work order schedule: its task, repetition type and setting,
 * frequency, run limits, grace and warning periods, disable state, last and next run times, and
 * audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkOrderScheduleDetail
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string BelongsTo { get; set; }
        public decimal? Cost { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// EndDateTime is nullable while StartDateTime is not, so a schedule may have no end but
        /// always carries a start, DateTime.MinValue if never set.
        /// </summary>
        public DateTime? EndDateTime { get; set; }
        public int? Flags { get; set; }
        public int? Frequency { get; set; }
        public int? GracePeriod { get; set; }
        public bool? IsDisabled { get; set; }
        public string IsDisabledBy { get; set; }
        public DateTime? IsDisabledOn { get; set; }
        public DateTime? LastRunAt { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? MaxRuns { get; set; }
        public DateTime? NextEventDate { get; set; }
        public string RecordID { get; set; }
        public string RepetitionSetting { get; set; }
        public int? RepetitionTypeID { get; set; }
        /// <summary>
        /// A string, not a bool, unlike IsDisabled and Active.
        /// </summary>
        public string SendWarningEmail { get; set; }
        public DateTime StartDateTime { get; set; }
        public string TaskCategory { get; set; }
        public string TaskToPerform { get; set; }
        public int? WarningGracePeriod { get; set; }
        public int? WarningPeriod { get; set; }
        public int WorkOrderScheduleDetailID { get; set; }
    }
}
