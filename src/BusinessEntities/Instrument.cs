/*
 * Exposes only the instrument key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Instrument
    {
        public int InstrumentID { get; set; }
    }
}
