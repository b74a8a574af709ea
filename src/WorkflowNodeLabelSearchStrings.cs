namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Slots of the search arrays, in the order the controller reads them.
    /// </summary>
    public enum WorkflowNodeLabelSearchStrings
    {
        Line1Text = 0
    }
}
