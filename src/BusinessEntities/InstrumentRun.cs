/*
 * Exposes only the run key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InstrumentRun
    {
        public int InstrumentRunID { get; set; }
    }
}
