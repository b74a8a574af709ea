namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Positions in the search arrays: the first slot is 0.
    /// </summary>
    public static class SearchDateEnum
    {
        public const int SearchDate01 = 0;
        public const int SearchDate02 = 1;
    }
}
