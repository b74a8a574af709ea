using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultRepository : Repository<Result>
    {
        public ResultRepository(string databaseName) : base(databaseName, "ResultID")
        {
        }

        public List<Result> GetAllFromResult()
        {
            return GetAll();
        }

        public Result GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(string digestCode, int elementID, int jobID, int locationID, int sampleID)
        {
            return GetOneWhere(new { digestCode, elementID, jobID, locationID, sampleID });
        }

        public Result GetResultByResultID(int resultID)
        {
            return GetOne(resultID);
        }

        public List<Result> GetResultBySampleID(long sampleID)
        {
            return GetManyWhere(new { sampleID });
        }

        /// <summary>
        /// intwhereID1, intwhereID2, intwhereID3, intResultParam1Op, intResultParam2Op, intResultParam3OP, intintSampleID, intintLocationID, intintResultID, strstrBatchList, strstrJobList, strstrSampleList, strstrJobName, intintJobID, intReportedResultSearchOp, intintRepeatNumber, strstrSuitID name no column of Result, so they filter nothing.
        /// </summary>
        public List<Result> GetResultSearch(long? intwhereID1, long? intwhereID2, long? intwhereID3, int? intResultParam1Op, int? intResultParam2Op, int? intResultParam3OP, int? intintSampleID, int? intintLocationID, int? intintResultID, string strstrBatchList, string strstrJobList, string strstrSampleList, string strstrJobName, long? intintJobID, int? intReportedResultSearchOp, int? intintRepeatNumber, string strstrSuitID)
        {
            return Search(new { intwhereID1, intwhereID2, intwhereID3, intResultParam1Op, intResultParam2Op, intResultParam3OP, intintSampleID, intintLocationID, intintResultID, strstrBatchList, strstrJobList, strstrSampleList, strstrJobName, intintJobID, intReportedResultSearchOp, intintRepeatNumber, strstrSuitID });
        }

        public List<Result> GetResultsByJobID(long jobID)
        {
            return GetManyWhere(new { jobID });
        }

        public List<Result> GetResultsByManyJobIDs(string jobIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("JobID", jobIDs, dbTransaction);
        }

        public List<Result> GetResultsByResultIDs(string resultIDs)
        {
            return GetManyByIDString("ResultID", resultIDs);
        }

        public List<Result> GetResultsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("SampleID", sampleIDs, dbTransaction);
        }

        public List<Result> GetResultsByTestIDs(string testIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("TestID", testIDs, dbTransaction);
        }

        public List<Result> ProcessManyResultXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
