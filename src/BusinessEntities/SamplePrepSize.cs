/*
 * Holds a sample prep size's ID and its job as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplePrepSize
    {
        public long? JobID { get; set; }
        public int SamplePrepSizeID { get; set; }
    }
}
