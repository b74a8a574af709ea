/*
 * Integer key plus a name string; nothing else is defined.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Unit
    {
        public int UnitID { get; set; }
        public string UnitName { get; set; }
    }
}
