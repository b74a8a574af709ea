/*
 * Runs raw or mode-based queries through one shared static JsonRepository and returns the string
 * results. Three methods join the returned pieces into one string, and the multiple-search method
 * hands back the list as it is. Each method passes an optional DbTransaction straight through to
 * the repository.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class GenericJsonDataController
    {
        /// <summary>
        /// Readonly and created once by the static constructor, so every instance uses the same
        /// repository.
        /// </summary>
        private static readonly JsonRepository repository;
        static GenericJsonDataController()
        {
            repository = new JsonRepository("Oblavan");
        }
        public string GenericSearchByJson(string sqlQuery, DbTransaction dbTransaction = null)
        {
            // The SQL text goes to the repository unchanged, along with the optional transaction.
            IList<string> list = repository.DoSearch(sqlQuery, dbTransaction);

            StringBuilder sb = new StringBuilder();

            // Pieces are joined with no separator, so for example the pieces "[{" and "}]" become
            // "[{}]". An empty list gives an empty string.
            foreach (string str in list)
            {
                sb.Append(str);
            }

            return sb.ToString();
        }

        public string GenericSearchByJson(string queryMode, string queryData, DbTransaction dbTransaction = null)
        {
            IList<string> list = repository.DoGenericSearch(queryMode, queryData, dbTransaction);

            StringBuilder sb = new StringBuilder();

            foreach (string str in list)
            {
                sb.Append(str);
            }

            return sb.ToString();
        }

        public string ExecuteQueryByJson(string queryMode, string queryData, DbTransaction dbTransaction = null)
        {
            IList<string> list = repository.ExecuteQuery(queryMode, queryData, dbTransaction);

            StringBuilder sb = new StringBuilder();

            foreach (string str in list)
            {
                sb.Append(str);
            }

            return sb.ToString();
        }

        public IList<string> GenericMultipleSearchByJson(string queryMode, string queryData, DbTransaction dbTransaction = null)
        {
            // Unlike the other methods, this one returns the pieces unjoined so the caller can
            // keep separate result sets apart.
            return repository.DoGenericMutipleSearch(queryMode, queryData, dbTransaction);
        }


    }
}
