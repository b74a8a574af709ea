namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Positions in the search arrays: the first slot is 0.
    /// </summary>
    public static class SearchObjectEnum
    {
        public const int SearchObject01 = 0;
        public const int SearchObject02 = 1;
    }
}
