namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Positions in the search arrays: the first slot is 0.
    /// </summary>
    public static class SearchStringEnum
    {
        public const int SearchString01 = 0;
        public const int SearchString02 = 1;
        public const int SearchString03 = 2;
        public const int SearchString04 = 3;
        public const int SearchString05 = 4;
        public const int SearchString06 = 5;
        public const int SearchString07 = 6;
    }
}
