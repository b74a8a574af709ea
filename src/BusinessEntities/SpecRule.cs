/*
 * Holds a spec rule's ID and its spec as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecRule
    {
        public int? SpecID { get; set; }
        public int SpecRuleID { get; set; }
    }
}
