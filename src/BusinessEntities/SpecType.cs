/*
 * Single non-nullable integer key; a new instance reports zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecType
    {
        public int SpecTypeID { get; set; }
    }
}
