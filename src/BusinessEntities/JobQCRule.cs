/*
 * Links an optional job key to an optional QC rule set key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobQCRule
    {
        public long? JobID { get; set; }
        public int JobQCRuleID { get; set; }
        public int? QCRuleSetID { get; set; }
    }
}
