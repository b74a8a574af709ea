/*
 * Holds a single integer key; unassigned instances report zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TrackingProcess
    {
        public int TrackingProcessID { get; set; }
    }
}
