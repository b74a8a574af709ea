/*
 * Reads and writes TransactionLog records through the generic Repository base, keyed on
 * TransactionLogID. Reads cover all rows, one row by a long key, and a wide field search; XML
 * batches are saved through ProcessXML.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TransactionLogRepository : Repository<TransactionLog>
    {
        public TransactionLogRepository(string databaseName) : base(databaseName, "TransactionLogID")
        {
        }

        public List<TransactionLog> GetAllFromTransactionLog()
        {
            return GetAll();
        }

        /// <summary>
        /// The key is a long, so ids larger than the int range can be looked up.
        /// </summary>
        public TransactionLog GetTransactionLogByTransactionLogID(long transactionLogID)
        {
            return GetOne(transactionLogID);
        }

        /// <summary>
        /// from, name, rr, addr, add1, as400comp, addCity, compNo, leg, addCounty, addCo, dept, to, comp, loc, companyGroupKey, verifyDateFrom, mailAdd, mailAdd1, n, verifyDateTo, hierarchyApprovedDateFrom name no column of TransactionLog, so they filter nothing.
        /// </summary>
        public List<TransactionLog> GetTransactionLogSearch(long? from, string name, string rr, string addr, string add1, int? as400comp, string addCity, DateTime? createdOnFrom, short? compNo, DateTime? createdOnTo, short? leg, string addCounty, DateTime? lastUpdatedOnFrom, string addCo, int? dept, long? to, int? comp, int? loc, string companyGroupKey, DateTime? lastUpdatedOnTo, DateTime? verifyDateFrom, string mailAdd, string mailAdd1, string n, DateTime? verifyDateTo, DateTime? hierarchyApprovedDateFrom)
        {
            // The From/To date arguments, such as createdOnFrom and createdOnTo, travel as
            // separate members. Nothing in this method pairs them into a range, and their order in
            // the object follows the interleaved signature.
            return Search(new { from, name, rr, addr, add1, as400comp, addCity, createdOnFrom, compNo, createdOnTo, leg, addCounty, lastUpdatedOnFrom, addCo, dept, to, comp, loc, companyGroupKey, lastUpdatedOnTo, verifyDateFrom, mailAdd, mailAdd1, n, verifyDateTo, hierarchyApprovedDateFrom });
        }

        public List<TransactionLog> ProcessManyTransactionLogXML(string xml)
        {
            // No transaction argument is passed, so the batch runs on its own.
            return ProcessXML(xml);
        }
    }
}
