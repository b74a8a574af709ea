/*
 * Holds an int key named RollerID and a nullable UnitID, nothing more.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Rollover
    {
        public int RollerID { get; set; }
        public int? UnitID { get; set; }
    }
}
