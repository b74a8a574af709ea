/*
 * Carries a count of job digests for each digest code and stage.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobDigestStatistic
    {
        public string DigestCode { get; set; }
        public int? JobDigestCount { get; set; }
        public int? Stage { get; set; }
    }
}
