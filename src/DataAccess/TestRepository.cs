using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TestRepository : Repository<Test>
    {
        public TestRepository(string databaseName) : base(databaseName, "TestID")
        {
        }

        public List<Test> GetAllFromTest()
        {
            return GetAll();
        }

        public List<Test> GetManyTestsByJobIDs(string jobIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("JobID", jobIDs, dbTransaction);
        }

        public List<Test> GetManyTestsBySampleID(long sampleID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { sampleID }, dbTransaction);
        }

        public List<Test> GetManyTestsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("SampleID", sampleIDs, dbTransaction);
        }

        public List<Test> GetManyTestsByTestIDs(string testIDs)
        {
            return GetManyByIDString("TestID", testIDs);
        }

        public List<Test> GetTestByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public Test GetTestByTestID(long testID)
        {
            return GetOne(testID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30, arg31, arg32, arg33, arg34, arg35, arg36 name no column of Test, so they filter nothing.
        /// </summary>
        public List<Test> GetTestSearch(long? arg0, int? arg1, long? arg2, long? arg3, int? arg4, int? arg5, int? arg6, int? arg7, DateTime? arg8, string arg9, DateTime? arg10, string arg11, DateTime? arg12, string arg13, DateTime? arg14, string arg15, string arg16, DateTime? arg17, string arg18, DateTime? arg19, string arg20, int? arg21, int? arg22, string arg23, DateTime? arg24, string arg25, string arg26, DateTime? arg27, string arg28, DateTime? arg29, int? arg30, int? arg31, string arg32, string arg33, string arg34, int? arg35, string arg36)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30, arg31, arg32, arg33, arg34, arg35, arg36 });
        }

        public List<Test> ProcessManyTestXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
