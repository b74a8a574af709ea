/*
 * Holds a sample prep type's ID and location as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplePrepType
    {
        public int? LocationID { get; set; }
        public int SamplePrepTypeID { get; set; }
    }
}
