using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Dapper;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// For XML batches that carry only some fields of a record (a partial update) or fields that
    /// are no column (IsOldRecord): each record is read as its fields' text, and an update
    /// changes only the columns that the record holds.
    /// </summary>
    public class FieldXmlRepository<T> : Repository<T> where T : class, new()
    {
        public FieldXmlRepository(string databaseName, params string[] keyColumns) : base(databaseName, keyColumns)
        {
        }

        /// <summary>
        /// The records of a document (the root's child elements named recordName, or all of them),
        /// each as its fields' text by name, case-insensitive. A field that stands twice keeps its
        /// first non-empty text.
        /// </summary>
        protected static List<Dictionary<string, string>> ReadFields(string xml, string recordName = null)
        {
            var records = new List<Dictionary<string, string>>();
            foreach (XElement record in XDocument.Parse(xml).Root.Elements().Where(e => e.HasElements && (recordName == null || e.Name.LocalName == recordName)))
            {
                var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (XElement field in record.Elements().Where(e => !e.HasElements))
                {
                    string text;
                    if (!fields.TryGetValue(field.Name.LocalName, out text) || string.IsNullOrEmpty(text))
                        fields[field.Name.LocalName] = field.Value;
                }
                records.Add(fields);
            }
            return records;
        }

        /// <summary>
        /// The values of every leaf element of a document named field (any depth), or of every
        /// leaf element when field is null: the id lists that controllers send as XML.
        /// </summary>
        protected static List<string> ReadValues(string xml, string field = null)
        {
            return XDocument.Parse(xml).Descendants().Where(e => !e.HasElements && (field == null || e.Name.LocalName == field))
                .Select(e => e.Value.Trim()).Where(v => v.Length > 0).ToList();
        }

        /// <summary>
        /// A new record with the fields that are columns set (empty text is null).
        /// </summary>
        protected static T Build(Dictionary<string, string> fields)
        {
            var item = new T();
            foreach (var field in fields)
                SetField(item, field.Key, field.Value);
            return item;
        }

        /// <summary>
        /// Updates, in the record whose keyColumn holds the field of that name, the columns that
        /// the fields name (empty text is null); other columns keep their values.
        /// </summary>
        protected int UpdateFields(Dictionary<string, string> fields, string keyColumn, DbTransaction dbTransaction = null)
        {
            var parameters = new DynamicParameters();
            var sets = new List<string>();
            foreach (var field in fields)
            {
                PropertyInfo property = Column(field.Key);
                if (property == null || string.Equals(property.Name, keyColumn, StringComparison.OrdinalIgnoreCase))
                    continue;
                parameters.Add("p" + sets.Count, ConvertText(field.Value, property.PropertyType));
                sets.Add(Quote(property.Name) + " = @p" + (sets.Count));
            }
            PropertyInfo key = Column(keyColumn);
            parameters.Add("key", ConvertText(fields[keyColumn], key.PropertyType));
            if (sets.Count == 0)
                return 0;
            return Execute("UPDATE " + Table + " SET " + string.Join(", ", sets) + " WHERE " + Quote(key.Name) + " = @key", parameters, dbTransaction);
        }

        /// <summary>
        /// Comma-separated ids as a list of numbers (empty parts left out).
        /// </summary>
        protected static List<long> Ids(string ids)
        {
            return SplitList(ids).Select(long.Parse).ToList();
        }
    }
}
