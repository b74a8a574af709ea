/*
 * Tracks who did each preparation step for a job and when: setup, prepping, finishing, checking
 * and last update, each as a name string with a nullable timestamp, plus a pulverizer status ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobSamplePreparation
    {
        public string CheckedBy { get; set; }
        public DateTime? CheckedOn { get; set; }
        public long? JobID { get; set; }
        public int JobSamplePreparationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string PrepFinishedBy { get; set; }
        public DateTime? PrepFinishedDate { get; set; }
        public string PreppedBy { get; set; }
        public DateTime? PreppedOn { get; set; }
        public int? PulverizerStatusID { get; set; }
        public string SetupBy { get; set; }
        public DateTime? SetupOn { get; set; }
    }
}
