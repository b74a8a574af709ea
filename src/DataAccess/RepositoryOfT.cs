using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Xml.Linq;
using Dapper;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The work every entity repository shares, on the table named as the entity class: get by
    /// key, by several keys and all, add, save, remove, the XML batch and the search filter. Each
    /// member takes an optional transaction, on whose connection it then runs.
    /// </summary>
    public class Repository<T> : Repository where T : class, new()
    {
        private static readonly PropertyInfo[] columns = Columns(typeof(T));
        private readonly string[] keyColumns;

        /// <summary>
        /// Columns whose values a record holds once only, as the pair of a link: Add fails when
        /// they are stored already. None unless a repository names them.
        /// </summary>
        protected string[] uniqueColumns;

        /// <param name="keyColumns">the column(s) that a record is got and removed by</param>
        public Repository(string databaseName, params string[] keyColumns) : base(databaseName)
        {
            this.keyColumns = keyColumns;
        }

        protected static string Table
        {
            get { return Quote(typeof(T).Name); }
        }

        #region Add, Save, Remove
        /// <summary>
        /// Inserts the record. A numeric key (the first key column) that is not set (null or &lt;= 0)
        /// gets the next value above the highest in the table, and is written back to the record.
        /// Fails when the values of the unique columns are stored already.
        /// </summary>
        public void Add(T item, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction =>
            {
                if (uniqueColumns != null && GetManyWhere(uniqueColumns.ToDictionary(c => c, c => Column(c).GetValue(item)), transaction).Count > 0)
                    throw new InvalidOperationException("The record already exists.");
                PropertyInfo key = Column(keyColumns[0]);
                if (key != null && IsNumeric(key.PropertyType) && !IsSet(key.GetValue(item)))
                {
                    long next = transaction.Connection.ExecuteScalar<long>(
                        "SELECT IFNULL(MAX(" + Quote(key.Name) + "), 0) + 1 FROM " + Table, null, transaction);
                    key.SetValue(item, Convert.ChangeType(next, Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType));
                }
                return transaction.Connection.Execute(
                    "INSERT INTO " + Table + " (" + string.Join(", ", columns.Select(c => Quote(c.Name))) + ") VALUES ("
                    + string.Join(", ", columns.Select(c => "@" + c.Name)) + ")", item, transaction);
            }, dbTransaction);
        }

        /// <summary>
        /// Updates every column of the stored record with the same key.
        /// </summary>
        public void Save(T item, DbTransaction dbTransaction = null)
        {
            var values = columns.Where(c => !IsKey(c.Name)).Select(c => Quote(c.Name) + " = @" + c.Name).ToList();
            if (values.Count == 0)
                return;
            Execute("UPDATE " + Table + " SET " + string.Join(", ", values) + " WHERE "
                + string.Join(" AND ", keyColumns.Select(k => Quote(Column(k).Name) + " = @" + Column(k).Name)), item, dbTransaction);
        }

        /// <summary>
        /// Removes the record(s) whose first key column holds the value.
        /// </summary>
        public void Remove(object key, DbTransaction dbTransaction = null)
        {
            RemoveWhere(new Dictionary<string, object> { { keyColumns[0], key } }, dbTransaction);
        }

        /// <summary>
        /// Removes the records whose columns equal the named values (an anonymous object or a
        /// dictionary; null matches NULL), and returns how many went.
        /// </summary>
        protected int RemoveWhere(object filters, DbTransaction dbTransaction = null)
        {
            var parameters = new DynamicParameters();
            return Execute("DELETE FROM " + Table + EqualsClause(filters, parameters), parameters, dbTransaction);
        }
        #endregion

        #region Get
        /// <summary>
        /// The record with the key in the first key column, or null.
        /// </summary>
        protected T GetOne(object key, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new Dictionary<string, object> { { keyColumns[0], key } }, dbTransaction).FirstOrDefault();
        }

        protected T GetOneWhere(object filters, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(filters, dbTransaction).FirstOrDefault();
        }

        /// <summary>
        /// The records whose columns equal the named values (null matches NULL).
        /// </summary>
        protected List<T> GetManyWhere(object filters, DbTransaction dbTransaction = null)
        {
            var parameters = new DynamicParameters();
            return Query<T>("SELECT * FROM " + Table + EqualsClause(filters, parameters), parameters, dbTransaction);
        }

        protected List<T> GetAll(DbTransaction dbTransaction = null)
        {
            return Query<T>("SELECT * FROM " + Table, null, dbTransaction);
        }

        /// <summary>
        /// The records whose column holds one of the values.
        /// </summary>
        protected List<T> GetManyIn(string column, IEnumerable values, DbTransaction dbTransaction = null)
        {
            return Query<T>("SELECT * FROM " + Table + " WHERE " + Quote(column) + " IN @values",
                new { values = values.Cast<object>().ToArray() }, dbTransaction);
        }

        /// <summary>
        /// The records whose column holds one of the values, in the order of the values; the
        /// records of one value stay in table order.
        /// </summary>
        protected List<T> GetManyInOrder(string column, IEnumerable values, DbTransaction dbTransaction = null)
        {
            var list = values.Cast<object>().ToList();
            var order = list.Select(value => Convert.ToString(value, CultureInfo.InvariantCulture)).ToList();
            PropertyInfo property = Column(column);
            return GetManyIn(column, list, dbTransaction)
                .OrderBy(item => order.IndexOf(Convert.ToString(property.GetValue(item), CultureInfo.InvariantCulture))).ToList();
        }

        /// <summary>
        /// Ids as one comma-separated string, "1,2,3".
        /// </summary>
        protected List<T> GetManyByIDString(string column, string ids, DbTransaction dbTransaction = null)
        {
            return GetManyIn(column, SplitList(ids), dbTransaction);
        }

        /// <summary>
        /// Ids as a JSON array, [1,2,3] or ["a","b"].
        /// </summary>
        protected List<T> GetManyByJson(string column, string json, DbTransaction dbTransaction = null)
        {
            return GetManyIn(column, JsonValues(json), dbTransaction);
        }

        /// <summary>
        /// The values of a JSON array, each as JsonValue reads it.
        /// </summary>
        protected static List<object> JsonValues(string json)
        {
            return JsonSerializer.Deserialize<JsonElement[]>(json).Select(JsonValue).ToList();
        }

        /// <summary>
        /// Values in an XML list as Global.XMLStringBuilder writes it (one child element a value),
        /// matched in the column searchField; extraParameter "Column=value" (several joined by
        /// " and ") narrows the match further.
        /// </summary>
        protected List<T> GetManyByField(string xmlFields, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            var parameters = new DynamicParameters();
            parameters.Add("values", XDocument.Parse(xmlFields).Root.Elements().Select(e => e.Value).ToArray());
            string sql = "SELECT * FROM " + Table + " WHERE " + Quote(searchField) + " IN @values";
            if (!string.IsNullOrWhiteSpace(extraParameter))
            {
                foreach (string condition in System.Text.RegularExpressions.Regex.Split(extraParameter, @"\s+and\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    int equals = condition.IndexOf('=');
                    string name = "p" + parameters.ParameterNames.Count();
                    parameters.Add(name, condition.Substring(equals + 1).Trim().Trim('\''));
                    sql += " AND " + Quote(condition.Substring(0, equals).Trim()) + " = @" + name;
                }
            }
            return Query<T>(sql, parameters, dbTransaction);
        }
        #endregion

        #region XML batch
        /// <summary>
        /// Reads a document of records (root, one element a record, one child element a column;
        /// an empty element is null) and, per record: ActionRequired "Insert", or an empty
        /// ActionRequired with no key set, inserts; "Delete" deletes; anything else updates the
        /// columns whose elements the record holds and keeps the others. All in one transaction.
        /// Returns the inserted and updated records as stored, in document order.
        /// </summary>
        protected List<T> ProcessXML(string xml, DbTransaction dbTransaction = null)
        {
            List<Dictionary<string, string>> records = ReadFields(xml);
            return InTransaction(transaction =>
            {
                var stored = new List<T>();
                foreach (var fields in records)
                {
                    T item = Build(fields);
                    string action = Column("ActionRequired") == null ? null : (string)Column("ActionRequired").GetValue(item);
                    bool keySet = keyColumns.All(k => IsSet(Column(k).GetValue(item)));
                    if (string.Equals(action, "Delete", StringComparison.OrdinalIgnoreCase))
                    {
                        RemoveWhere(KeyValues(item), transaction);
                        continue;
                    }
                    if (string.Equals(action, "Insert", StringComparison.OrdinalIgnoreCase) || (string.IsNullOrEmpty(action) && !keySet))
                        Add(item, transaction);
                    else
                        UpdateFields(fields, null, transaction);
                    stored.AddRange(GetManyWhere(KeyValues(item), transaction));
                }
                return stored;
            }, dbTransaction);
        }

        /// <summary>
        /// The records of an XML batch, each child element set on the property of its name.
        /// </summary>
        protected static List<T> ReadXML(string xml)
        {
            return ReadFields(xml).Select(Build).ToList();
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
        /// Updates, in the record whose keyColumn (when null, whose key columns) holds the field of
        /// that name, the columns that the fields name (empty text is null); other columns keep
        /// their values.
        /// </summary>
        protected int UpdateFields(Dictionary<string, string> fields, string keyColumn, DbTransaction dbTransaction = null)
        {
            string[] keys = keyColumn == null ? keyColumns : new[] { keyColumn };
            var parameters = new DynamicParameters();
            var sets = new List<string>();
            foreach (var field in fields)
            {
                PropertyInfo property = Column(field.Key);
                if (property == null || keys.Contains(property.Name, StringComparer.OrdinalIgnoreCase))
                    continue;
                parameters.Add("p" + sets.Count, ConvertText(field.Value, property.PropertyType));
                sets.Add(Quote(property.Name) + " = @p" + (sets.Count));
            }
            for (int i = 0; i < keys.Length; i++)
                parameters.Add("key" + i, ConvertText(fields.GetValueOrDefault(keys[i]), Column(keys[i]).PropertyType));
            if (sets.Count == 0)
                return 0;
            return Execute("UPDATE " + Table + " SET " + string.Join(", ", sets) + " WHERE "
                + string.Join(" AND ", keys.Select((k, i) => Quote(Column(k).Name) + " = @key" + i)), parameters, dbTransaction);
        }

        /// <summary>
        /// Sets the column of that name from its XML text; empty text leaves a non-nullable value
        /// as it is, and a name that is no column sets nothing.
        /// </summary>
        protected static void SetField(T item, string name, string text)
        {
            PropertyInfo property = Column(name);
            if (property == null)
                return;
            object value = ConvertText(text, property.PropertyType);
            if (value != null || Nullable.GetUnderlyingType(property.PropertyType) != null || !property.PropertyType.IsValueType)
                property.SetValue(item, value);
        }

        /// <summary>
        /// Text as the controllers write it into XML, turned into a value of the type; empty text
        /// is null. Dates are "yyyy-MM-dd hh:mm:ss tt"; dates and numbers are read in the
        /// invariant culture, in which the controllers write them.
        /// </summary>
        protected static object ConvertText(string text, Type type)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(string))
                return text;
            if (target == typeof(DateTime))
            {
                DateTime date;
                if (DateTime.TryParseExact(text, "yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return date;
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            if (target == typeof(bool))
                return text == "1" || (text != "0" && bool.Parse(text));
            if (target == typeof(Guid))
                return Guid.Parse(text);
            if (target == typeof(byte[]))
                return Convert.FromBase64String(text);
            if (target.IsEnum)
                return Enum.Parse(target, text);
            return Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Search
        /// <summary>
        /// Records matching the named values (an anonymous object or a dictionary): each name that
        /// is a column filters it when its value is not null; text holding % is matched with LIKE,
        /// where "[%]" is a literal percent sign; an int named "column" + "Op" applies that
        /// WCFSearchParameter.Opcodes to the column's value. A name that is a column with a suffix
        /// is a bound or a list (see RangeOrList). Other names, and an operator whose value is
        /// null, filter nothing.
        /// </summary>
        protected List<T> Search(object filters, DbTransaction dbTransaction = null)
        {
            var pairs = Pairs(filters);
            var parameters = new DynamicParameters();
            var conditions = new List<string>();
            foreach (var pair in pairs)
            {
                PropertyInfo column = Column(pair.Key);
                if (pair.Value == null)
                    continue;
                string name = "p" + conditions.Count;
                if (column == null)
                {
                    string condition = RangeOrList(pair.Key, pair.Value, name, parameters);
                    if (condition != null)
                        conditions.Add(condition);
                    continue;
                }
                string quoted = Quote(column.Name);
                string text = pair.Value as string;
                if (text != null && text.Contains("%"))
                {
                    parameters.Add(name, text.Replace("\\", "\\\\").Replace("[%]", "\\%").Replace("[_]", "\\_"));
                    conditions.Add(quoted + " LIKE @" + name + " ESCAPE '\\'");
                    continue;
                }
                parameters.Add(name, pair.Value);
                var opcode = pairs.Where(p => string.Equals(p.Key, pair.Key + "Op", StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).FirstOrDefault();
                conditions.Add(Condition(quoted, "@" + name, opcode as int?));
            }
            string where = conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
            return Query<T>("SELECT * FROM " + Table + where, parameters, dbTransaction);
        }

        /// <summary>
        /// "Column" + "From" or "Min" bounds the column from below and "To" or "Max" from above,
        /// both inclusive; a comma list ("1,3") named "Column" + "s", "List" or "_multi" matches any
        /// of its values, and an empty one filters nothing. Null for a name of no such shape.
        /// </summary>
        private static string RangeOrList(string key, object value, string name, DynamicParameters parameters)
        {
            PropertyInfo column = ColumnBefore(key, "From", "Min");
            string comparison = " >= @";
            if (column == null)
            {
                column = ColumnBefore(key, "To", "Max");
                comparison = " <= @";
            }
            if (column != null)
            {
                parameters.Add(name, value);
                return Quote(column.Name) + comparison + name;
            }
            column = ColumnBefore(key, "s", "List", "_multi");
            string[] values = SplitList(Convert.ToString(value, CultureInfo.InvariantCulture));
            if (column == null || values.Length == 0)
                return null;
            parameters.Add(name, values);
            return Quote(column.Name) + " IN @" + name;
        }

        /// <summary>
        /// The column that the name holds before one of the suffixes, or null.
        /// </summary>
        private static PropertyInfo ColumnBefore(string name, params string[] suffixes)
        {
            return suffixes.Where(s => name.Length > s.Length && name.EndsWith(s, StringComparison.OrdinalIgnoreCase))
                .Select(s => Column(name.Substring(0, name.Length - s.Length))).FirstOrDefault(c => c != null);
        }

        private static string Condition(string column, string parameter, int? opcode)
        {
            switch ((WCFSearchParameter.Opcodes?)opcode)
            {
                case WCFSearchParameter.Opcodes.EqualWithNull:
                    return "(" + column + " = " + parameter + " OR " + column + " IS NULL)";
                case WCFSearchParameter.Opcodes.GreaterThanExclusive:
                    return column + " > " + parameter;
                case WCFSearchParameter.Opcodes.GreaterThanInclusive:
                    return column + " >= " + parameter;
                case WCFSearchParameter.Opcodes.GreaterThanExclusiveWithNull:
                    return "(" + column + " > " + parameter + " OR " + column + " IS NULL)";
                case WCFSearchParameter.Opcodes.GreaterThanInclusiveWithNull:
                    return "(" + column + " >= " + parameter + " OR " + column + " IS NULL)";
                case WCFSearchParameter.Opcodes.LessThanExclusiveWithNull:
                    return "(" + column + " < " + parameter + " OR " + column + " IS NULL)";
                case WCFSearchParameter.Opcodes.LessThanInclusiveWithNull:
                    return "(" + column + " <= " + parameter + " OR " + column + " IS NULL)";
                case WCFSearchParameter.Opcodes.NotBetween_ExclusiveWithNull:
                    return "(" + column + " <> " + parameter + " OR " + column + " IS NULL)";
                default:
                    // Equal, In, the text operators and the ranges, which bring one value only.
                    return column + " = " + parameter;
            }
        }
        #endregion

        #region Helpers
        protected static PropertyInfo Column(string name)
        {
            return columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private bool IsKey(string name)
        {
            return keyColumns.Any(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
        }

        private Dictionary<string, object> KeyValues(T item)
        {
            return keyColumns.ToDictionary(k => k, k => Column(k).GetValue(item));
        }

        private static bool IsNumeric(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) || type == typeof(decimal);
        }

        /// <summary>
        /// A key is set when it is not null and, for a number, above zero.
        /// </summary>
        private static bool IsSet(object key)
        {
            if (key == null)
                return false;
            if (key is string)
                return ((string)key).Length > 0;
            return !IsNumeric(key.GetType()) || Convert.ToDecimal(key) > 0;
        }

        private static List<KeyValuePair<string, object>> Pairs(object filters)
        {
            var dictionary = filters as IDictionary<string, object>;
            if (dictionary != null)
                return dictionary.ToList();
            return filters.GetType().GetProperties().Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(filters))).ToList();
        }

        private static string EqualsClause(object filters, DynamicParameters parameters)
        {
            var conditions = new List<string>();
            foreach (var pair in Pairs(filters))
            {
                PropertyInfo column = Column(pair.Key);
                string quoted = Quote(column == null ? pair.Key : column.Name);
                if (pair.Value == null)
                {
                    conditions.Add(quoted + " IS NULL");
                    continue;
                }
                string name = "p" + conditions.Count;
                parameters.Add(name, pair.Value);
                conditions.Add(quoted + " = @" + name);
            }
            return conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
        }
        #endregion
    }
}
