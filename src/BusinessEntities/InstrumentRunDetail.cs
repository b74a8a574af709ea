/*
 * Exposes only the run detail key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InstrumentRunDetail
    {
        public int InstrumentRunDetailID { get; set; }
    }
}
