namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Positions in the search arrays: the first slot is 0.
    /// </summary>
    public static class DALConstants
    {
        public const int SEVENTH_INT = 6;
        public const int EIGHTH_INT = 7;
        public const int NINTH_INT = 8;
    }
}
