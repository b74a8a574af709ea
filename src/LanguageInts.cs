namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Slots of the search arrays, in the order the controller reads them.
    /// </summary>
    public enum LanguageInts
    {
        LanguageIDSearch = 0,
        SeqnSearch = 1,
        CreatedOnSearchOperator = 2,
        LastUpdatedOnSearchOperator = 3,
        FlagsSearch = 4
    }
}
