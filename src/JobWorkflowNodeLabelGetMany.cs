/*
 * Enumerates three ID keys, numbered 0 to 2, ending with SampleID.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum JobWorkflowNodeLabelGetMany
    {
        JobWorkflowNodeLabelID = 0,
        JobWorkflowNodeID = 1,
        SampleID = 2,
    }
}
