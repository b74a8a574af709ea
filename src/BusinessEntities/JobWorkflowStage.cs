/*
 * Carries a single int, JobWorkflowStageID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflowStage
    {
        public int JobWorkflowStageID { get; set; }
    }
}
