/*
 * Exposes only the configuration key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InstrumentConfiguration
    {
        public int InstrumentConfigurationID { get; set; }
    }
}
