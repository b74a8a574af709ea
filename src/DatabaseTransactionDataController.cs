/*
 * Runs a caller-supplied function inside one database transaction, using a connection from a
 * repository that every call shares. The function receives the caller's dictionary and the open
 * transaction. Its return value comes back only after a successful commit. If it throws, the
 * transaction is rolled back and the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DatabaseTransactionDataController
    {
        /// <summary>
        /// Created once in the static constructor and reused by every call to Execute.
        /// </summary>
        private static readonly Repository repository;

        static DatabaseTransactionDataController()
        {
            repository = new Repository("Oblavan");
        }

        /// <summary>
        /// Execute the transaction.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataDictionary">The data dictionary.</param>
        /// <param name="transactionHandler">The transaction handler.</param>
        /// <param name="isolationLevel">triggers begin transaction with isolation level.</param>
        /// <returns></returns>
        public static T Execute<T>(IDictionary<string, object> dataDictionary, Func<IDictionary<string, object>, DbTransaction, T> transactionHandler, IsolationLevel isolationLevel = IsolationLevel.ReadUncommitted)
        {
            // A null handler returns default(T) without opening a connection, for example null for
            // a reference type or 0 for int.
            if (transactionHandler == null) { return default(T); }

            using (DbConnection dbConnection = repository.GetDBConnection())
            {
                // The connection is opened only if it is closed, and the using block disposes of
                // it on every exit path.
                if(dbConnection.State == ConnectionState.Closed)
                {
                    dbConnection.Open();
                }
                
                // Unless the caller passes another level, the transaction runs at ReadUncommitted.
                DbTransaction dbTransaction = dbConnection.BeginTransaction(isolationLevel);

                try
                {
                    T retValue = transactionHandler(dataDictionary, dbTransaction);

                    // Commit runs only after the handler returns. An exception from either the
                    // handler or Commit goes to the rollback path.
                    dbTransaction.Commit();

                    return retValue;
                }
                catch (Exception)
                {
                    try
                    {
                        // An exception from Rollback is swallowed so that the bare throw below
                        // rethrows the original exception with its stack trace.
                        dbTransaction.Rollback();
                    }
                    catch (Exception)
                    {
                    }

                    throw;
                }
            }
        }
    }
}
