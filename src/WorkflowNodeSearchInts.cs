namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Slots of the search arrays, in the order the controller reads them.
    /// </summary>
    public enum WorkflowNodeSearchInts
    {
        ID = 0,
        JobID = 1,
        WorkflowNodeID = 2,
        ParentWorkflowNodeID = 3,
        WorkflowID = 4,
        SampleType = 5
    }
}
