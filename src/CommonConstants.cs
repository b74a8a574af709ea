namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Positions in the search arrays: the first slot is 0.
    /// </summary>
    public static class CommonConstants
    {
        public const int FIRST_INT = 0;
        public const int FIRST_OBJECT = 0;
        public const int SECOND_INT = 1;
        public const int THIRD_INT = 2;
        public const int FOURTH_INT = 3;
        public const int FIFTH_INT = 4;
        public const int SIXTH_INT = 5;
    }
}
