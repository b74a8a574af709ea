/*
 * Holds only a BusinessUnitName string, which is null until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class BusinessUnit
    {
        public string BusinessUnitName { get; set; }
    }
}
