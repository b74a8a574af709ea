using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dapper;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Runs SQL text that a caller builds. "exec Name @a = 1, @b = 'x'" runs the procedure of that
    /// name, kept below, with the @values bound as parameters.
    /// </summary>
    public class ILSqlRepository : Repository
    {
        private static readonly Regex ExecStatement = new Regex(@"^\s*exec(?:ute)?\s+\[?(\w+)\]?\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex ExecArgument = new Regex(@"@(\w+)\s*=\s*('(?:[^']|'')*'|[^,\s]+)");

        /// <summary>
        /// The procedures that the controllers name, parameters in lower case. One that names the
        /// tables of labuser (labuser.Batch, where the batch controllers keep them) runs with that
        /// database attached.
        /// </summary>
        private static readonly Dictionary<string, string> procedures = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
        {
            { "DeleteJobConfigurationByJobID", "DELETE FROM JobSampleConfiguration WHERE JobID = @jobid" },
            { "DeleteJobPreparationByJobID", "DELETE FROM JobSamplePreparation WHERE JobID = @jobid" },
            { "GetManyJobTrialBatches",
                "SELECT s.JobID, o.SampleID, o.BatchID, b.Name FROM labuser.BatchObjects o JOIN labuser.Batch b ON b.BatchID = o.BatchID JOIN Sample s ON s.SampleID = o.SampleID"
                + " WHERE s.JobID IN (SELECT value FROM json_each('[' || @jobids || ']')) ORDER BY s.JobID, o.SampleID, o.BatchID" },
            { "UpdateStorageMovementStatusIDByStorageItemID", "UPDATE StorageMovement SET StatusID = @statusid WHERE StorageItemID = @storageitemid" }
        };

        public ILSqlRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// Runs the statement and adds one ILSql a row, its Results the row's values in the order
        /// selected (searchFields name them for the caller).
        /// </summary>
        public void DoSearch(ref List<ILSql> results, string sql, ref string[] searchFields, DbTransaction dbTransaction = null)
        {
            object parameters = null;
            Match exec = ExecStatement.Match(sql);
            if (exec.Success)
            {
                if (!procedures.TryGetValue(exec.Groups[1].Value, out sql))
                    throw new System.Exception("Unknown procedure " + exec.Groups[1].Value + ".");
                var arguments = new DynamicParameters();
                foreach (Match argument in ExecArgument.Matches(exec.Groups[2].Value))
                    arguments.Add(argument.Groups[1].Value.ToLowerInvariant(), Value(argument.Groups[2].Value));
                parameters = arguments;
            }
            foreach (IDictionary<string, object> row in Query<dynamic>(sql, parameters, dbTransaction, exec.Success && sql.Contains("labuser.") ? "labuser" : null))
                results.Add(new ILSql { Results = row.Values.ToArray() });
        }

        /// <summary>
        /// DoSearch inside a transaction of the default isolation, the caller's when given.
        /// </summary>
        public void DoSearchWithTransaction(ref List<ILSql> results, string sql, ref string[] searchFields, DbTransaction dbTransaction = null)
        {
            var rows = new List<ILSql>();
            string[] fields = searchFields;
            InTransaction(transaction => { DoSearch(ref rows, sql, ref fields, transaction); return rows; }, dbTransaction);
            results.AddRange(rows);
        }

        private static object Value(string text)
        {
            if (string.Equals(text, "null", System.StringComparison.OrdinalIgnoreCase))
                return null;
            if (text.StartsWith("'"))
                return text.Substring(1, text.Length - 2).Replace("''", "'");
            long number;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number;
            decimal fraction;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out fraction))
                return fraction;
            return text;
        }
    }
}
