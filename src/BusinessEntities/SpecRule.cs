using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecRule
    {
        public int SpecRuleID { get; set; }
    }
}
