/*
 * Holds a spec element's ID and its spec as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecElement
    {
        public int? SpecID { get; set; }
        public int SpecElementID { get; set; }
    }
}
