using System.Linq;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleFoodRepository : Repository<SampleFood>
    {
        public SampleFoodRepository(string databaseName) : base(databaseName, "SampleID")
        {
        }

        public List<SampleFood> GetAllFromSampleFood()
        {
            return GetAll();
        }

        public List<SampleFood> GetManySampleFoodBySampleIDs(string sampleIDs)
        {
            return GetManyByIDString("SampleID", sampleIDs);
        }

        public SampleFood GetSampleFoodBySampleID(long sampleID)
        {
            return GetOne(sampleID);
        }

        /// <summary>
        /// arg0, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26 name no column of SampleFood, so they filter nothing; jobID keeps the records of that job's samples (Sample.JobID).
        /// </summary>
        public List<SampleFood> GetSampleFoodSearch(long? arg0, long? jobID, string arg2, DateTime? arg3, string arg4, string arg5, string arg6, bool? arg7, string arg8, string arg9, bool? arg10, string arg11, DateTime? arg12, string arg13, string arg14, string arg15, string arg16, bool? arg17, string arg18, string arg19, string arg20, bool? arg21, string arg22, int? arg23, int? arg24, int? arg25, string arg26)
        {
            List<SampleFood> found = Search(new { arg0, jobID, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26 });
            if (jobID == null)
                return found;
            List<long> ofJob = Query<long>("SELECT SampleID FROM Sample WHERE JobID = @jobID", new { jobID });
            return found.Where(s => ofJob.Contains(s.SampleID)).ToList();
        }

        public List<SampleFood> ProcessManySampleFoodXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
