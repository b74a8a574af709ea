using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleRepository : Repository<Sample>
    {
        public SampleRepository(string databaseName) : base(databaseName, "SampleID")
        {
        }

        public List<Sample> GetAllFromSample()
        {
            return GetAll();
        }

        public List<Sample> GetManySamplesByJsonSampleIDs(string sampleIDs)
        {
            return GetManyByJson("SampleID", sampleIDs);
        }

        public List<Sample> GetManySamplesBySampleIds(string sampleIDs)
        {
            return GetManyByIDString("SampleID", sampleIDs);
        }

        public List<Sample> GetManySamplesBySealNumber(string sealNumber)
        {
            return GetManyWhere(new { sealNumber });
        }

        public List<Sample> GetPrepLOVAndWeighingSamplesByJobID(long jobID)
        {
            return GetManyWhere(new { jobID });
        }

        public Sample GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(int jobID, int locationID, int sampleCategoryID, int statusID)
        {
            return GetOneWhere(new { jobID, locationID, sampleCategoryID, statusID });
        }

        public Sample GetSampleBySampleID(long sampleID)
        {
            return GetOne(sampleID);
        }

        /// <summary>
        /// arg0, arg1, arg2, item, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24 name no column of Sample, so they filter nothing.
        /// </summary>
        public List<Sample> GetSampleSearch(int? arg0, long? arg1, int? arg2, long? item, int? arg4, int? arg5, int? arg6, long? arg7, string arg8, string arg9, string arg10, int? arg11, int? arg12, string arg13, string arg14, int? arg15, DateTime? arg16, DateTime? arg17, bool? arg18, string arg19, string arg20, DateTime? arg21, string arg22, string arg23, string arg24)
        {
            return Search(new { arg0, arg1, arg2, item, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24 });
        }

        public List<Sample> GetSamplesByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public List<Sample> GetSamplesByJobIDAndSampleCategoryID(long jobID, int sampleCategoryID)
        {
            return GetManyWhere(new { jobID, sampleCategoryID });
        }

        public List<Sample> GetSamplesByManyJobIDs(string jobIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("JobID", jobIDs, dbTransaction);
        }

        public List<Sample> ProcessManySampleXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
