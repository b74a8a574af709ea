/*
 * Records a digest code and abbreviated description at a given stage for one job.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobDigest
    {
        public string DigestCode { get; set; }
        public string DigestDescAbbrv { get; set; }
        public int JobDigestID { get; set; }
        public long? JobID { get; set; }
        public int? Stage { get; set; }
    }
}
