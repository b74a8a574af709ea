/*
 * Holds its integer key and an optional location key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobType
    {
        public int JobTypeID { get; set; }
        public int? LocationID { get; set; }
    }
}
