/*
 * Holds its integer key and an optional long job key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobSampleConfiguration
    {
        public int JobSampleConfigurationID { get; set; }
        public long? JobID { get; set; }
    }
}
