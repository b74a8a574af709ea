/*
 * Exposes only the fleet key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Fleet
    {
        public int FleetID { get; set; }
    }
}
