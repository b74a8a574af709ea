/*
 * Carries only CoalTypeID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CoalType
    {
        public int CoalTypeID { get; set; }
    }
}
