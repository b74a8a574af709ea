/*
 * Data holder carrying only the integer key of a workflow stage.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkflowStage
    {
        public int WorkflowStageID { get; set; }
    }
}
