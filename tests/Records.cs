/*
 * Builds test records by reflection and compares them column by column. Filled sets each property
 * listed by Repository.Columns to a value derived from an index, so records built with different
 * indexes differ in most columns. AssertSame checks a read-back record against the one written,
 * over the same column list. EmptySearch gives a search parameter whose slots are all null.
 */
using System;
using System.Linq;
using System.Reflection;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    /// <summary>
    /// Records with every stored property filled, and the comparison of two records.
    /// </summary>
    public static class Records
    {
        /// <summary>
        /// Strings get the property name plus the index, except ActionRequired, which is set empty.
        /// Dates, Guids, byte arrays and numbers are offset by the index, bools are true only for
        /// index 0, and enums take their first declared value. For index 2, a string column called
        /// Name gets Name2, an int gets 12 and a decimal gets 3.5.
        /// </summary>
        public static object Filled(Type entity, int index)
        {
            object record = Activator.CreateInstance(entity);
            foreach (PropertyInfo property in Repository.Columns(entity))
            {
                // Nullable columns are filled through their underlying type, so an int? column
                // gets the same value an int column would.
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value;
                if (type == typeof(string))
                    value = property.Name == "ActionRequired" ? "" : property.Name + index;
                else if (type == typeof(DateTime))
                    value = new DateTime(2024, 1, 2, 3, 4, 5).AddDays(index);
                else if (type == typeof(bool))
                    value = index == 0;
                else if (type == typeof(Guid))
                    value = new Guid(index + 1, 2, 3, new byte[8]);
                else if (type == typeof(byte[]))
                    value = new byte[] { 1, 2, (byte)index };
                else if (type.IsEnum)
                    value = Enum.GetValues(type).GetValue(0);
                else if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
                    value = Convert.ChangeType(1.5m + index, type);
                else
                    value = Convert.ChangeType(10 + index, type);
                property.SetValue(record, value);
            }
            return record;
        }

        /// <summary>
        /// Passes when each column is equal by Equals or, for byte arrays, equal element by
        /// element, because Equals on two separate arrays compares references. The failure message
        /// names the column and shows both values.
        /// </summary>
        public static void AssertSame(object expected, object actual)
        {
            // A null read-back fails here first, rather than in the property reads below.
            Assert.NotNull(actual);
            foreach (PropertyInfo property in Repository.Columns(expected.GetType()))
                Assert.True(Equals(property.GetValue(expected), property.GetValue(actual))
                    || (property.GetValue(expected) is byte[] && ((byte[])property.GetValue(expected)).SequenceEqual((byte[])property.GetValue(actual))),
                    property.Name + ": " + property.GetValue(expected) + " != " + property.GetValue(actual));
        }

        /// <summary>
        /// A search with every slot empty.
        /// </summary>
        public static WCFSearchParameter EmptySearch()
        {
            // 50 ints: JobDataController.Search reads SearchInts[45].
            return new WCFSearchParameter
            {
                SearchInts = new int?[50],
                SearchBigInts = new long?[40],
                SearchTinyInts = new byte?[40],
                SearchStrings = new string[40],
                SearchDates = new DateTime?[40],
                SearchObjects = new object[40]
            };
        }
    }
}
