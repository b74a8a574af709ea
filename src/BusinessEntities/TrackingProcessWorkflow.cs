/*
 * Declares only an integer key property, zero until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TrackingProcessWorkflow
    {
        public int TrackingProcessWorkflowID { get; set; }
    }
}
