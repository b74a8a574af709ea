/*
 * Data holder carrying only the integer key of a workflow.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Workflow
    {
        public int WorkflowID { get; set; }
    }
}
