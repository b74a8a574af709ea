/*
 * Carries a single int, JobWorkflowID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflow
    {
        public int JobWorkflowID { get; set; }
    }
}
