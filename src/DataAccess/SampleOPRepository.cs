/*
 * Reads SampleOP records through the generic Repository base, keyed by SampleID, and writes them
 * in bulk from XML. Each method hands its arguments straight to one base call, except the search,
 * which narrows the Search result by job with a second query.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleOPRepository : Repository<SampleOP>
    {
        public SampleOPRepository(string databaseName) : base(databaseName, "SampleID")
        {
        }

        public List<SampleOP> GetAllFromSampleOP()
        {
            return GetAll();
        }

        public List<SampleOP> GetManySampleOPsByJsonSampleIds(string sampleIDs)
        {
            return GetManyByJson("SampleID", sampleIDs);
        }

        public SampleOP GetSampleOPBySampleID(long sampleID)
        {
            return GetOne(sampleID);
        }

        /// <summary>
        /// arg0, arg2, arg3, arg4, arg5, empty, arg7, arg8, arg9 name no column of SampleOP, so they filter nothing; jobID keeps the records of that job's samples (Sample.JobID).
        /// </summary>
        public List<SampleOP> GetSampleOPSearch(long? arg0, long? jobID, string arg2, int? arg3, int? arg4, int? arg5, string empty, string arg7, int? arg8, string arg9)
        {
            // Search receives an anonymous object whose property names are the parameter names, so
            // renaming a parameter changes the name Search is given.
            List<SampleOP> found = Search(new { arg0, jobID, arg2, arg3, arg4, arg5, empty, arg7, arg8, arg9 });
            if (jobID == null)
                return found;
            // The job filter runs in memory. If Search returns SampleIDs 5, 7 and 9 and the job
            // owns 7 and 9, the result is 7 and 9 in Search's order.
            List<long> ofJob = Query<long>("SELECT SampleID FROM Sample WHERE JobID = @jobID", new { jobID });
            return found.Where(s => ofJob.Contains(s.SampleID)).ToList();
        }

        public List<SampleOP> ProcessManySampleOPXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
