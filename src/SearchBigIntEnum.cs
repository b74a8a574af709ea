namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Positions in the search arrays: the first slot is 0.
    /// </summary>
    public static class SearchBigIntEnum
    {
        public const int SearchBigInt01 = 0;
        public const int SearchBigInt02 = 1;
        public const int SearchBigInt03 = 2;
    }
}
