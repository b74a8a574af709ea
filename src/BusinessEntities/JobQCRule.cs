using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobQCRule
    {
        public int JobQCRuleID { get; set; }
    }
}
