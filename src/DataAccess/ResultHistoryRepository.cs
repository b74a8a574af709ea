using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultHistoryRepository : FieldXmlRepository<ResultHistory>
    {
        public ResultHistoryRepository(string databaseName) : base(databaseName, "ResultID")
        {
        }

        public List<ResultHistory> GetAllFromResultHistory()
        {
            return GetAll();
        }

        public List<ResultHistory> GetResultHistoryByResultID(long resultID)
        {
            return GetManyWhere(new { resultID });
        }

        /// <summary>
        /// sampleNumber, sampleId, opt, specName, jobId and resultTypeID name no column of
        /// ResultHistory, so they filter nothing.
        /// </summary>
        public List<ResultHistory> GetResultHistorySearch(string sampleNumber, long? sampleId, int? opt, long? resultId, string specName, int? jobId, int? resultTypeID, string lastUpdatedBy)
        {
            return Search(new { sampleNumber, sampleId, opt, resultId, specName, jobId, resultTypeID, lastUpdatedBy });
        }

        /// <summary>
        /// One history row under the audit for each &lt;Result&gt; of a result batch: its Entry,
        /// FormatedEntry and last update. A record without a ResultID (a new result of an insert
        /// batch) belongs to the newest stored result of the same JobID, SampleID, ElementID and
        /// DigestCode; one that matches none is skipped. With deltasOnly, a record whose Entry and
        /// FormatedEntry equal the result's latest history row is skipped.
        /// </summary>
        public void InsertResultHistoryDeltas(long auditID, string xml, bool deltasOnly, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction =>
            {
                foreach (var fields in ReadFields(xml, "Result"))
                {
                    ResultHistory history = Build(fields);
                    history.AuditID = auditID;
                    if (history.ResultID <= 0)
                    {
                        Result match = Repository<Result>.Build(fields);
                        long? resultID = Query<long?>("SELECT MAX(ResultID) FROM Result WHERE JobID = @JobID AND SampleID IS @SampleID AND ElementID IS @ElementID AND DigestCode IS @DigestCode",
                            match, transaction).FirstOrDefault();
                        if (resultID == null)
                            continue;
                        history.ResultID = resultID.Value;
                    }
                    ResultHistory last = Query<ResultHistory>("SELECT * FROM ResultHistory WHERE ResultID = @ResultID ORDER BY rowid DESC LIMIT 1", history, transaction).FirstOrDefault();
                    if (deltasOnly && last != null && last.Entry == history.Entry && last.FormatedEntry == history.FormatedEntry)
                        continue;
                    Add(history, transaction);
                }
                return 0;
            }, dbTransaction);
        }
    }
}
