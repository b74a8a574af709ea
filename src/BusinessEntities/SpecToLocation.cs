/*
 * Holds only an integer key that stays zero until it is set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecToLocation
    {
        public int SpecToLocationID { get; set; }
    }
}
