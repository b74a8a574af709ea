/*
 * Names the fifteen int slots of a search array, each constant one below its number: SearchInt01
 * is 0 and SearchInt10 is 9.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Positions in the search arrays: the first slot is 0.
    /// </summary>
    public static class SearchIntEnum
    {
        public const int SearchInt01 = 0;
        public const int SearchInt02 = 1;
        public const int SearchInt03 = 2;
        public const int SearchInt04 = 3;
        public const int SearchInt05 = 4;
        public const int SearchInt06 = 5;
        public const int SearchInt07 = 6;
        public const int SearchInt08 = 7;
        public const int SearchInt09 = 8;
        public const int SearchInt10 = 9;
        public const int SearchInt11 = 10;
        public const int SearchInt12 = 11;
        public const int SearchInt13 = 12;
        public const int SearchInt14 = 13;
        /// <summary>
        /// The highest slot, 14, needs an array of at least 15 elements, or indexing it throws.
        /// </summary>
        public const int SearchInt15 = 14;
    }
}
