using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Auto-property holder for a queued notification. It carries an Equation, its EvaluatedResult
    /// as a string and a nullable IsPassed flag, and is tied to a subscription by the nullable
    /// SubscriptionID.
    /// </summary>
    public class NotificationQueue
    {
        public string ActionRequired { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Equation { get; set; }
        public string EvaluatedResult { get; set; }
        public int? Flags { get; set; }
        public bool? IsPassed { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long NotificationQueueID { get; set; }
        public string RecordID { get; set; }
        /// <summary>
        /// Status is a bare nullable int; no values for it are defined here.
        /// </summary>
        public int? Status { get; set; }
        public int? SubscriptionID { get; set; }
    }
}
