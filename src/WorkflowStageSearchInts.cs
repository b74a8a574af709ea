namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Slots of the search arrays, in the order the controller reads them.
    /// </summary>
    public enum WorkflowStageSearchInts
    {
        ID = 0,
        WorkflowID = 1,
        WorkflowStageID = 2,
        JobID = 3,
        Priority = 4,
        LocationID = 5,
        Flags = 6
    }
}
