/*
 * Runs SQL through a single repository shared by the class and returns rows as ILSql objects.
 * GenericSearch either uses a statement the caller supplies or builds a SELECT with an IN list
 * from a table name, a key field, column names and integer keys. ExecuteNonQuery and ExecuteQuery
 * pass a raw statement to the same DoSearch path. Every public method accepts an optional
 * transaction and hands it on unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ILSqlDataController
    {
        private static ILSqlRepository repository = new ILSqlRepository("Oblavan");

        public List<ILSql> GenericSearch(WCFSearchParameter sp, DbTransaction dbTransaction = null)
        {
            // Defaults applyDefaultIsolation to false, so this overload always takes the DoSearch
            // path.
            return GenericSearch(sp, false, dbTransaction);
        }

        public List<ILSql> GenericSearch(WCFSearchParameter sp, bool applyDefaultIsolation, DbTransaction dbTransaction = null)
        {
            int?[] iLookups = sp.SearchInts;
            string[] sContainers = sp.SearchStrings;
            // SearchObjects[0..2] must each be a string or null, otherwise the cast throws.
            string sTable = (string)sp.SearchObjects[0];
            string sSearchField = (string)sp.SearchObjects[1];
            string sSearchClause = (string)sp.SearchObjects[2];

            // When no clause is supplied, an empty key list, an empty column list or a null table
            // returns an empty list without querying. A supplied clause skips these checks.
            if ((sSearchClause == null) && (iLookups.Length == 0 || sContainers.Length == 0 || sTable == null)) return new List<ILSql>();

            List<ILSql> retList = new List<ILSql>();

            if (sSearchClause == null)
            {
                // Example: field "ID", strings ["Name","Code"], table "T", keys [3,7] give "SELECT
                // ID, Name, Code FROM T WHERE ID IN (3, 7) ORDER BY ID".
                StringBuilder strSql = new StringBuilder("SELECT ");
                strSql.Append(sSearchField);
                strSql.Append(", ");

                //Add more string selects
                bool bFirstSelect = false;
                // bFirstSelect is set after the first item so commas appear only between items; it
                // is reset before the key loop.
                foreach (string sString in sContainers)
                {
                    if (bFirstSelect)
                    {
                        strSql.Append(", ");
                    }
                    else
                    {
                        bFirstSelect = true;
                    }
                    strSql.Append(sString);
                }


                strSql.Append(" FROM ");
                strSql.Append(sTable);
                strSql.Append(" WHERE ");
                strSql.Append(sSearchField);
                strSql.Append(" IN (");

                //Add the ints for the IN clause
                bFirstSelect = false;
                // Each int? element is converted to int, so a null element throws
                // InvalidOperationException.
                foreach (int iLookup in iLookups)
                {
                    if (bFirstSelect)
                    {
                        strSql.Append(", ");
                    }
                    else
                    {
                        bFirstSelect = true;
                    }
                    strSql.Append(iLookup.ToString().Trim());
                }

                strSql.Append(") ORDER BY ");
                strSql.Append(sSearchField);

                sSearchClause = strSql.ToString();
            }
            

            // Both branches receive the same clause, column array and transaction; the flag only
            // chooses DoSearchWithTransaction over DoSearch.
            if (applyDefaultIsolation)
                repository.DoSearchWithTransaction(ref retList, sSearchClause, ref sContainers, dbTransaction);
            else
                repository.DoSearch(ref retList, sSearchClause, ref sContainers, dbTransaction);
            return retList;
        }

        /// <summary>
        /// Usage example: 
        /// sqlController.ExecuteNonQuery("Update Job Set WorkStationID = 28 where jobid = 1")
        /// </summary>
        /// <param name="sqlStatement"></param>
        public void ExecuteNonQuery(string sqlStatement, DbTransaction dbTransaction = null)
        {
            string[] searchFields = null;
            List<ILSql> retList = new List<ILSql>();
            // Null column names are passed and the result list is discarded.
            repository.DoSearch(ref retList, sqlStatement, ref searchFields, dbTransaction);
        }

        public List<ILSql> ExecuteQuery(string sqlStatement, string[] searchFields, DbTransaction dbTransaction = null)
        {
            // The array goes through a local because it is passed by ref; reassigning it inside
            // DoSearch leaves the caller's variable unchanged.
            string[] searchColumns = searchFields;
            List<ILSql> retList = new List<ILSql>();
            repository.DoSearch(ref retList, sqlStatement, ref searchColumns, dbTransaction);
            return retList;
        }
    }
}
