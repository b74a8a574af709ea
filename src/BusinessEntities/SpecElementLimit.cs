/*
 * Holds a spec element limit's ID with its element and spec references.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecElementLimit
    {
        public int? SpecElementID { get; set; }
        public int? SpecID { get; set; }
        public int SpecElementLimitID { get; set; }
    }
}
