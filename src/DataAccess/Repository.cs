using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using Dapper;
using Microsoft.Data.Sqlite;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Base of every repository: turns a database name into a SQLite connection and creates the
    /// tables of the entity classes the first time a database is opened.
    /// </summary>
    public class Repository
    {
        private const string EntityNamespace = "BraveNor.LIMS.DAL.BusinessEntities";
        private static readonly HashSet<string> preparedDatabases = new HashSet<string>();
        private readonly string databaseName;

        static Repository()
        {
            SqlMapper.AddTypeHandler(new DecimalHandler());
        }

        /// <summary>
        /// A NUMERIC column holds whole numbers as integers and others as reals, so one column can
        /// give both kinds; decimals are read from either.
        /// </summary>
        private class DecimalHandler : SqlMapper.TypeHandler<decimal>
        {
            public override decimal Parse(object value)
            {
                return Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
            }

            public override void SetValue(System.Data.IDbDataParameter parameter, decimal value)
            {
                parameter.Value = value;
            }
        }

        public Repository(string databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// The environment variable ConnectionStrings__name where set, else a file name.db in the
        /// working folder. Read on every call, so a caller can move to another database.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                string setting = Environment.GetEnvironmentVariable("ConnectionStrings__" + databaseName);
                return string.IsNullOrEmpty(setting) ? "Data Source=" + databaseName + ".db" : setting;
            }
        }

        /// <summary>
        /// A new, closed connection; the schema is made the first time a database is used.
        /// </summary>
        public DbConnection GetDBConnection()
        {
            string connectionString = ConnectionString;
            lock (preparedDatabases)
            {
                if (!preparedDatabases.Contains(connectionString))
                {
                    using (var connection = new SqliteConnection(connectionString))
                    {
                        connection.Execute(SchemaSql());
                    }
                    preparedDatabases.Add(connectionString);
                }
            }
            return new SqliteConnection(connectionString);
        }

        private static string SchemaSql()
        {
            var sql = new StringBuilder("BEGIN;");
            var entities = typeof(Repository).Assembly.GetTypes()
                .Where(t => t.IsClass && t.IsPublic && t.Namespace == EntityNamespace);
            foreach (Type entity in entities)
            {
                var columns = Columns(entity).Select(p => Quote(p.Name) + " " + SqlType(p.PropertyType)).ToList();
                if (columns.Count > 0)
                    sql.AppendLine("CREATE TABLE IF NOT EXISTS " + Quote(entity.Name) + " (" + string.Join(", ", columns) + ");");
            }
            return sql.Append("COMMIT;").ToString();
        }

        /// <summary>
        /// The properties of an entity that are stored as columns: numbers, text, dates, flags and
        /// binary data. Lists and other entities are not columns.
        /// </summary>
        public static PropertyInfo[] Columns(Type entity)
        {
            return entity.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && SqlType(p.PropertyType) != null)
                .ToArray();
        }

        private static string SqlType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(DateTime) || type == typeof(Guid) || type == typeof(TimeSpan) || type == typeof(char))
                return "TEXT";
            if (type == typeof(byte[]))
                return "BLOB";
            if (type.IsEnum || type == typeof(bool) || type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) || type == typeof(int) || type == typeof(long))
                return "INTEGER";
            if (type == typeof(decimal))
                return "NUMERIC";
            if (type == typeof(double) || type == typeof(float))
                return "REAL";
            return null;
        }

        /// <summary>
        /// The values of a comma-separated list ("1, 2,3"), trimmed; empty values and a null list
        /// give none.
        /// </summary>
        protected static string[] SplitList(string list)
        {
            return (list ?? "").Split(',').Select(value => value.Trim()).Where(value => value.Length > 0).ToArray();
        }

        /// <summary>
        /// A JSON value: whole numbers as integers, other numbers as decimals, the rest as text.
        /// </summary>
        protected static object JsonValue(JsonElement e)
        {
            return e.ValueKind != JsonValueKind.Number ? e.ToString() : e.TryGetInt64(out long whole) ? whole : (object)e.GetDecimal();
        }

        /// <summary>
        /// A table or column name as a quoted identifier, so a name never runs as SQL.
        /// </summary>
        protected internal static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Opens the connection and attaches the database of that name to it under its name (a null
        /// name attaches nothing), so SQL names its tables as name.Table (labuser.Batch); they take
        /// part in the connection's transaction, also when attached within it. Its file is the Data
        /// Source of its connection string, its tables made first. A connection that has it keeps it.
        /// </summary>
        private static DbConnection Attach(DbConnection connection, string databaseName)
        {
            if (databaseName == null)
                return connection;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            if (!connection.Query<string>("SELECT name FROM pragma_database_list").Contains(databaseName))
            {
                var database = new Repository(databaseName);
                database.GetDBConnection().Dispose();
                connection.Execute("ATTACH DATABASE @file AS " + Quote(databaseName), new { file = new SqliteConnectionStringBuilder(database.ConnectionString).DataSource });
            }
            return connection;
        }

        /// <summary>
        /// Rows of a query, on the transaction's connection when one is given, with the database
        /// named attach attached (see Attach).
        /// </summary>
        protected List<TRow> Query<TRow>(string sql, object param = null, DbTransaction dbTransaction = null, string attach = null)
        {
            if (dbTransaction != null)
                return Attach(dbTransaction.Connection, attach).Query<TRow>(sql, param, dbTransaction).ToList();
            using (DbConnection connection = Attach(GetDBConnection(), attach))
            {
                return connection.Query<TRow>(sql, param).ToList();
            }
        }

        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        protected int Execute(string sql, object param = null, DbTransaction dbTransaction = null)
        {
            if (dbTransaction != null)
                return dbTransaction.Connection.Execute(sql, param, dbTransaction);
            using (DbConnection connection = GetDBConnection())
            {
                return connection.Execute(sql, param);
            }
        }

        /// <summary>
        /// Runs work on one transaction: the given one, or a new one committed at the end.
        /// </summary>
        protected TResult InTransaction<TResult>(Func<DbTransaction, TResult> work, DbTransaction dbTransaction = null)
        {
            if (dbTransaction != null)
                return work(dbTransaction);
            using (DbConnection connection = GetDBConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    TResult result = work(transaction);
                    transaction.Commit();
                    return result;
                }
            }
        }
    }
}
