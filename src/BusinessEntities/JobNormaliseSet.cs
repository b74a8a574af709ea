/*
 * Carries only its own integer key, with no further state.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobNormaliseSet
    {
        public int JobNormaliseSetID { get; set; }
    }
}
