/*
 * Holds the instrument type key with an optional location number.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InstrumentType
    {
        public int InstrumentTypeID { get; set; }
        public int? LocationID { get; set; }
    }
}
