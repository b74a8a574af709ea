/*
 * Links a job to a lab section, with an optional suite lab section and a scheme count.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobLabSection
    {
        public long JobID { get; set; }
        public long JobLabSectionID { get; set; }
        public int LabSectionID { get; set; }
        public int? SuiteLabSectionID { get; set; }
        public int TotalScheme { get; set; }
    }
}
