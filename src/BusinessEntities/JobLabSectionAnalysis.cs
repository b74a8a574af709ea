/*
 * Gives total and finished test counts for one lab section of a job, with its name.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobLabSectionAnalysis
    {
        public long JobID { get; set; }
        public int LabSectionID { get; set; }
        public string LabSectionName { get; set; }
        public int TotalTests { get; set; }
        public int FinishedTests { get; set; }
    }
}
