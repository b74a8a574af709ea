/*
 * Carries only its own integer key, with no further fields or behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobReports
    {
        public int JobReportsID { get; set; }
    }
}
