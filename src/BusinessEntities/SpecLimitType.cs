/*
 * Holds a spec limit type's ID and its spec as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecLimitType
    {
        public int? SpecID { get; set; }
        public int SpecLimitTypeID { get; set; }
    }
}
