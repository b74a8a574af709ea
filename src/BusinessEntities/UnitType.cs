/*
 * Only an integer key is defined; it defaults to zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UnitType
    {
        public int UnitTypeID { get; set; }
    }
}
