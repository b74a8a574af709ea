/*
 * Converts a search opcode and a value into the forms repository search queries take. Ints, dates,
 * doubles and decimals each have a Min and a Max method that return the two ends of a range for
 * the same opcode and value. Some cases shift the value by one step (1, a day, or .0001), and some
 * replace an end with a fixed extreme. StringOp instead builds a LIKE pattern. A null value gives
 * a null result, and an opcode a method does not list falls back to the value itself. The class
 * holds no state.
 */
using System;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public static class SearchHelper
    {
        /// <summary>
        /// Lower bound for an int search. With value 5, GreaterThanInclusive,
        /// GreaterThanInclusiveWithNull and Equal_EqualTo give 5. GreaterThanExclusive,
        /// GreaterThanExclusiveWithNull and Between_InclusiveWithNull give 4. Between_Inclusive,
        /// Between_Exclusive and the two LessThan...WithNull cases give int.MaxValue. A null or
        /// unlisted opcode returns 5. Subtracting 1 from int.MinValue overflows.
        /// </summary>
        public static Int32? IntOpMin(Int32? opcode, Int32? searchValue)
        {
            if (searchValue == null) { return null; }
            switch (opcode){
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return searchValue - 1;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Between_Inclusive:
                    return int.MaxValue;
                case (Int32)WCFSearchParameter.Opcodes.Between_Exclusive:
                    return int.MaxValue;
                case (Int32)WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return int.MaxValue;
                case (Int32)WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return int.MaxValue;
                case (Int32)WCFSearchParameter.Opcodes.Between_InclusiveWithNull:
                    return searchValue - 1;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                    return searchValue - 1;
            }
            return searchValue;
        }
        /// <summary>
        /// Upper bound paired with IntOpMin. With value 5, all four GreaterThan cases give
        /// int.MinValue. Equal_EqualTo, Between_Exclusive and LessThanExclusiveWithNull give 5.
        /// Between_Inclusive, LessThanInclusiveWithNull and Between_InclusiveWithNull give 6. A
        /// null or unlisted opcode returns 5. Adding 1 to int.MaxValue overflows.
        /// </summary>
        public static Int32? IntOpMax(Int32? opcode, Int32? searchValue)
        {
            if (searchValue == null) { return null; }
            switch (opcode){
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return int.MinValue;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return int.MinValue;
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Between_Inclusive:
                    return searchValue + 1;
                case (Int32)WCFSearchParameter.Opcodes.Between_Exclusive:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return searchValue + 1;
                case (Int32)WCFSearchParameter.Opcodes.Between_InclusiveWithNull:
                    return searchValue + 1;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                    return int.MinValue;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                    return int.MinValue;
            }
            return searchValue;
        }


        /// <summary>
        /// Lower bound as a "yyyy.MM.dd" string, so the time of day is dropped.
        /// GreaterThanExclusive, GreaterThanExclusiveWithNull and Between_InclusiveWithNull step
        /// back one day. Between_Inclusive, Between_Exclusive and both LessThan...WithNull cases
        /// give the date of DateTime.MaxValue. Every other opcode, null included, gives the value's
        /// own date. AddDays(-1) on a value in DateTime.MinValue's first day throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string DateOpMin(Int32? opcode, DateTime? searchValue)
        {
            if (searchValue == null) { return null; }
            switch (opcode){
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return searchValue.Value.AddDays(-1).ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.Between_Inclusive:
                    return DateTime.MaxValue.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.Between_Exclusive:
                    return DateTime.MaxValue.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.In:
                    return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return DateTime.MaxValue.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return DateTime.MaxValue.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                        return searchValue.Value.AddDays(-1).ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                         return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.NotBetween_ExclusiveWithNull:
                    return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.Between_InclusiveWithNull:
                    return searchValue.Value.AddDays(-1).ToString("yyyy.MM.dd");
            default:
                    return searchValue.Value.ToString("yyyy.MM.dd");
            }
        }
        /// <summary>
        /// Round-trips the value through text, so only whole seconds survive and any fraction of a
        /// second is lost. Parsing uses the current culture, which must accept the formatted text,
        /// or Convert.ToDateTime throws a FormatException.
        /// </summary>
        public static DateTime? FormatDateTime(DateTime? searchValue)
        {
            if (searchValue == null) { return null; }
            return Convert.ToDateTime(searchValue.Value.ToString("yyyy.MM.dd HH:mm:ss"));
        }

        /// <summary>
        /// Upper bound string paired with DateOpMin. All four GreaterThan cases return a fixed date
        /// string written in the code, not one built from the value. Between_Inclusive,
        /// LessThanInclusiveWithNull, NotBetween_ExclusiveWithNull and Between_InclusiveWithNull
        /// step forward one day. The rest, null opcode included, give the value's date. AddDays(1)
        /// on a value in DateTime.MaxValue's last day throws ArgumentOutOfRangeException.
        /// </summary>
        public static string DateOpMax(Int32? opcode, DateTime? searchValue)
        {
            if (searchValue == null) { return null; }
            switch (opcode){
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return "1753.01.01";
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return "1753.01.01";
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.Between_Inclusive:
                    return searchValue.Value.AddDays(1).ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.Between_Exclusive:
                    return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.In:
                    return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return searchValue.Value.AddDays(1).ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return searchValue.Value.ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                    return "1753.01.01";
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                    return "1753.01.01";
                case (Int32)WCFSearchParameter.Opcodes.NotBetween_ExclusiveWithNull:
                    return searchValue.Value.AddDays(1).ToString("yyyy.MM.dd");
                case (Int32)WCFSearchParameter.Opcodes.Between_InclusiveWithNull:
                    return searchValue.Value.AddDays(1).ToString("yyyy.MM.dd");
            default:
                    return searchValue.Value.ToString("yyyy.MM.dd");
            }
        }

        /// <summary>
        /// Same case table as IntOpMin, with a step of .0001 instead of 1 and a fixed large
        /// positive constant in place of int.MaxValue. Example: 2.5 with GreaterThanExclusive gives
        /// about 2.4999, subject to binary rounding; with Equal_EqualTo it gives 2.5.
        /// </summary>
        public static Double? DoubleOpMin(Int32? opcode, Double? searchValue)
        {
            if (searchValue == null) { return null; }
            switch (opcode){
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return searchValue - .0001;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Between_Inclusive:
                    return (double)9.223372036854776E+14;
                case (Int32)WCFSearchParameter.Opcodes.Between_Exclusive:
                    return (double)9.223372036854776E+14;
                case (Int32)WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return (double)9.223372036854776E+14;
                case (Int32)WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return (double)9.223372036854776E+14;
                case (Int32)WCFSearchParameter.Opcodes.Between_InclusiveWithNull:
                    return searchValue - .0001;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                    return searchValue - .0001;
            }
            return searchValue;
        }
        /// <summary>
        /// Mirrors IntOpMax with .0001 steps; where IntOpMax returns int.MinValue, this returns the
        /// negated constant. Example: 2.5 with Between_Inclusive gives about 2.5001 in binary
        /// floating point.
        /// </summary>
        public static Double? DoubleOpMax(Int32? opcode, Double? searchValue)
        {
            if (searchValue == null) { return null; }
            switch (opcode){
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return (Double)9.223372036854776E+14 * -1;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return (Double)9.223372036854776E+14 * -1;
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Between_Inclusive:
                    return searchValue + .0001;
                case (Int32)WCFSearchParameter.Opcodes.Between_Exclusive:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return searchValue + .0001;
                case (Int32)WCFSearchParameter.Opcodes.Between_InclusiveWithNull:
                    return searchValue + .0001;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                    return (Double)9.223372036854776E+14 * -1;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                    return (Double)9.223372036854776E+14 * -1;
            }
            return searchValue;
        }


        /// <summary>
        /// Null or empty input is returned as is, before any opcode is checked. Otherwise each % is
        /// bracketed as [%] before wildcards are added, so the caller's own percent signs stay
        /// apart from the % wildcards this method adds. Like and Regex wrap the trimmed text in %,
        /// StartsWith appends % without trimming, and EndsWith prefixes % to the trimmed text.
        /// Example: " 50% " with Like gives "%50[%]%". Equal_EqualTo and unlisted opcodes return
        /// the bracketed text untrimmed, and EqualWithNull returns an empty string whatever the
        /// input.
        /// </summary>
        public static string StringOp(Int32? opcode, string searchValue)
        {
            if(string.IsNullOrEmpty(searchValue)){return searchValue;}
            searchValue = searchValue.Replace("%", "[%]");
            switch(opcode){
                case (Int32)WCFSearchParameter.Opcodes.Like:
                    return "%" + searchValue.Trim() + "%";
                case (Int32)WCFSearchParameter.Opcodes.Regex:
                    return "%" + searchValue.Trim() + "%";
                case (Int32)WCFSearchParameter.Opcodes.StartsWith:
                    return searchValue + "%";
                case (Int32)WCFSearchParameter.Opcodes.EndsWith:
                    return "%" + searchValue.Trim();
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.EqualWithNull:
                    return "";
            }
            return searchValue;
        }

        /// <summary>
        /// Same cases as DoubleOpMin using exact decimal arithmetic. For example, 2.5 with
        /// GreaterThanExclusive gives exactly 2.4999, and the open-ended cases give the fixed
        /// positive constant 922337203685478.
        /// </summary>
        public static Decimal? DecimalOpMin(Int32? opcode, Decimal? searchValue)
        {
            if (searchValue == null) { return null; }
            switch (opcode){
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return searchValue - .0001M;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Between_Inclusive:
                    return new decimal(922337203685478L);
                case (Int32)WCFSearchParameter.Opcodes.Between_Exclusive:
                    return new decimal(922337203685478L);
                case (Int32)WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return new decimal(922337203685478L);
                case (Int32)WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return new decimal(922337203685478L);
                case (Int32)WCFSearchParameter.Opcodes.Between_InclusiveWithNull:
                    return searchValue - .0001M;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                    return searchValue - .0001M;
            }
            return searchValue;
        }
        /// <summary>
        /// Mirror of DoubleOpMax in decimal. For example, 2.5 with LessThanInclusiveWithNull gives
        /// exactly 2.5001, and the four GreaterThan cases give the negated constant.
        /// </summary>
        public static Decimal? DecimalOpMax(Int32? opcode, Decimal? searchValue)
        {
            if (searchValue == null) { return null; }
            switch (opcode){
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return new decimal(-922337203685478L);
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return new decimal(-922337203685478L);
                case (Int32)WCFSearchParameter.Opcodes.Equal_EqualTo:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.Between_Inclusive:
                    return searchValue + .0001M;
                case (Int32)WCFSearchParameter.Opcodes.Between_Exclusive:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return searchValue;
                case (Int32)WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return searchValue + .0001M;
                case (Int32)WCFSearchParameter.Opcodes.Between_InclusiveWithNull:
                    return searchValue + .0001M;
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                    return new decimal(-922337203685478L);
                case (Int32)WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                    return new decimal(-922337203685478L);
            }
            return searchValue;
        }
    }




}
