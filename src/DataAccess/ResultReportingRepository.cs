using System.Linq;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultReportingRepository : Repository<ResultReporting>
    {
        public ResultReportingRepository(string databaseName) : base(databaseName, "ResultReportingID")
        {
        }

        public List<ResultReporting> GetAllFromResultReporting()
        {
            return GetAll();
        }

        public ResultReporting GetResultReportingByResultReportingID(int resultReportingID)
        {
            return GetOne(resultReportingID);
        }
    

        public List<ResultReporting> GetResultReportingsByJobID(long jobID)
        {
            return GetManyWhere(new { JobID = jobID });
        }

        public List<ResultReporting> GetResultReportingsBySampleID(long sampleID)
        {
            return GetManyWhere(new { SampleID = sampleID });
        }

        /// <summary>
        /// The job's rows whose reported unit is not the result's unit.
        /// </summary>
        public List<ResultReporting> GetResultReportingByReportedUnitDiffByJobID(long jobID)
        {
            return Query<ResultReporting>("SELECT * FROM ResultReporting WHERE JobID = @jobID AND ReportedUnitID IS NOT UnitID ORDER BY ResultReportingID", new { jobID });
        }

        /// <summary>
        /// Inserts every record of the document (root, one element a record) for the job.
        /// </summary>
        public void InsertResultReportingXML(string xml, long jobID)
        {
            InTransaction(transaction =>
            {
                foreach (ResultReporting item in ReadXML(xml))
                {
                    item.JobID = jobID;
                    Add(item, transaction);
                }
                return 0;
            });
        }

        /// <summary>
        /// Updates every record of the document by its ResultReportingID, in the columns that it holds.
        /// </summary>
        public void UpdateResultReportingXML(string xml)
        {
            InTransaction(transaction => ReadFields(xml).Sum(fields => UpdateFields(fields, null, transaction)));
        }

        /// <summary>
        /// Removes the rows of the results whose ids are given comma-separated.
        /// </summary>
        public void DeleteResultReportingByIDs(string resultIDs)
        {
            Execute("DELETE FROM ResultReporting WHERE ResultID IN @ids", new { ids = SplitList(resultIDs) });
        }
}
}
