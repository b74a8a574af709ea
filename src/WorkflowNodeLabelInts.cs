namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Slots of the search arrays, in the order the controller reads them.
    /// </summary>
    public enum WorkflowNodeLabelInts
    {
        ID = 0,
        SchemeID = 1,
        JobWorkflowNodeID = 2,
        JobID = 3,
        LabelType = 4,
        LocationId = 5
    }
}
