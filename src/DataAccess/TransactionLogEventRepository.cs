/*
 * Reads and writes TransactionLogEvent records through the generic Repository base, keyed on
 * TransactionLogEventID. Reads cover all rows, one row by a long key, and a field search; writes
 * go through ProcessXML.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TransactionLogEventRepository : Repository<TransactionLogEvent>
    {
        public TransactionLogEventRepository(string databaseName) : base(databaseName, "TransactionLogEventID")
        {
        }

        public List<TransactionLogEvent> GetAllFromTransactionLogEvent()
        {
            return GetAll();
        }

        public TransactionLogEvent GetTransactionLogEventByTransactionLogEventID(long transactionLogEventID)
        {
            // The key is a long, so ids beyond the int range can be looked up.
            return GetOne(transactionLogEventID);
        }

        /// <summary>
        /// from, name, addr, add1, as400comp, compNo, logDate, addCity, addCounty, beNo, gchAffCompanyID, addCo name no column of TransactionLogEvent, so they filter nothing.
        /// </summary>
        public List<TransactionLogEvent> GetTransactionLogEventSearch(long? from, string name, string addr, string add1, bool? as400comp, int? compNo, DateTime? logDate, string addCity, string addCounty, int? beNo, int? gchAffCompanyID, string addCo)
        {
            // from is a plain identifier here, and it becomes an anonymous member with that exact
            // name, in signature order.
            return Search(new { from, name, addr, add1, as400comp, compNo, logDate, addCity, addCounty, beNo, gchAffCompanyID, addCo });
        }

        public List<TransactionLogEvent> ProcessManyTransactionLogEventXML(string xml)
        {
            // No transaction argument is passed, so the batch cannot join a caller's transaction.
            return ProcessXML(xml);
        }
    }
}
