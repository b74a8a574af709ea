/*
 * Enumerates two ID keys: JobWorkflowNodeID as 0 and SampleID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum JobWorkflowNodeGetMany
    {
        JobWorkflowNodeID = 0,
        SampleID = 1,
    }
}
