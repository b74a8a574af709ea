using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.Json;
using Dapper;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Returns query results as JSON text: each result a JSON array with one object a row.
    /// </summary>
    public class JsonRepository : Repository
    {
        public JsonRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// Runs the SQL text as it is.
        /// </summary>
        public IList<string> DoSearch(string sql, DbTransaction dbTransaction = null)
        {
            return new List<string> { ToJson(Query<dynamic>(sql, null, dbTransaction)) };
        }

        /// <summary>
        /// queryMode names a table; queryData is a JSON object whose members, where they name a
        /// column, must equal its value.
        /// </summary>
        public IList<string> DoGenericSearch(string queryMode, string queryData, DbTransaction dbTransaction = null)
        {
            return new List<string> { Rows(queryMode, queryData, dbTransaction) };
        }

        /// <summary>
        /// queryMode is SQL text and queryData a JSON object of the values of its @parameters.
        /// </summary>
        public IList<string> ExecuteQuery(string queryMode, string queryData, DbTransaction dbTransaction = null)
        {
            return new List<string> { ToJson(Query<dynamic>(queryMode, Parameters(queryData), dbTransaction)) };
        }

        /// <summary>
        /// queryMode names several tables, separated by commas; each gets DoGenericSearch's filter
        /// and its own JSON result.
        /// </summary>
        public IList<string> DoGenericMutipleSearch(string queryMode, string queryData, DbTransaction dbTransaction = null)
        {
            return queryMode.Split(',').Select(table => Rows(table.Trim(), queryData, dbTransaction)).ToList();
        }

        private string Rows(string table, string queryData, DbTransaction dbTransaction)
        {
            var names = new HashSet<string>(Query<string>("SELECT name FROM pragma_table_info(@table)", new { table }, dbTransaction), System.StringComparer.OrdinalIgnoreCase);
            if (names.Count == 0)
                throw new System.Exception("Unknown table " + table + ".");
            var parameters = Parameters(queryData);
            var conditions = parameters.ParameterNames.Where(names.Contains).Select(n => Quote(n) + " = @" + n).ToList();
            string where = conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
            return ToJson(Query<dynamic>("SELECT * FROM " + Quote(table) + where, parameters, dbTransaction));
        }

        private static DynamicParameters Parameters(string queryData)
        {
            var parameters = new DynamicParameters();
            if (string.IsNullOrWhiteSpace(queryData))
                return parameters;
            foreach (JsonProperty property in JsonDocument.Parse(queryData).RootElement.EnumerateObject())
            {
                JsonElement value = property.Value;
                object item = value.ValueKind == JsonValueKind.True ? true
                    : value.ValueKind == JsonValueKind.False ? false
                    : value.ValueKind == JsonValueKind.Null ? null
                    : JsonValue(value);
                parameters.Add(property.Name, item);
            }
            return parameters;
        }

        private static string ToJson(IEnumerable<dynamic> rows)
        {
            return JsonSerializer.Serialize(rows.Select(row => (IDictionary<string, object>)row).ToList());
        }
    }
}
