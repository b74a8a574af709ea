using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Search criteria handed to a controller's Search: each controller reads the arrays by fixed
    /// positions, and the match operators travel as Opcodes values in SearchInts.
    /// </summary>
    public class WCFSearchParameter
    {
        public enum Opcodes
        {
            Equal_EqualTo,
            EqualWithNull,
            GreaterThanExclusive,
            GreaterThanInclusive,
            GreaterThanExclusiveWithNull,
            GreaterThanInclusiveWithNull,
            LessThanExclusiveWithNull,
            LessThanInclusiveWithNull,
            Between_Exclusive,
            Between_Inclusive,
            Between_InclusiveWithNull,
            NotBetween_ExclusiveWithNull,
            In,
            Like,
            Regex,
            StartsWith,
            EndsWith
        }

        public int?[] SearchInts { get; set; }
        public long?[] SearchBigInts { get; set; }
        public byte?[] SearchTinyInts { get; set; }
        public string[] SearchStrings { get; set; }
        public DateTime?[] SearchDates { get; set; }
        public object[] SearchObjects { get; set; }
    }
}
