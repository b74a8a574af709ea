/*
 * Holds a sample configuration's ID, job type and location as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleConfiguration
    {
        public int? JobTypeID { get; set; }
        public int? LocationID { get; set; }
        public int SampleConfigurationID { get; set; }
    }
}
