/*
 * Links an optional job key to a digest code, with its own key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStandard
    {
        public string DigestCode { get; set; }
        public long? JobID { get; set; }
        public int JobStandardID { get; set; }
    }
}
