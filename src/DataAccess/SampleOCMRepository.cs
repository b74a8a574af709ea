/*
 * Handles SampleOCM records keyed by the SampleID column. Its search calls Search first. When
 * jobID is given, it then narrows the result in memory to the sample IDs that a SQL query finds
 * for that job in the Sample table.
 */
using System.Linq;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleOCMRepository : Repository<SampleOCM>
    {
        public SampleOCMRepository(string databaseName) : base(databaseName, "SampleID")
        {
        }

        public List<SampleOCM> GetAllFromSampleOCM()
        {
            return GetAll();
        }

        public List<SampleOCM> GetManySampleOCMsByJsonSampleIDs(string sampleIDs)
        {
            // The IDs arrive as a string that GetManyByJson reads for the SampleID column.
            return GetManyByJson("SampleID", sampleIDs);
        }

        public SampleOCM GetSampleOCMBySampleID(long sampleID)
        {
            return GetOne(sampleID);
        }

        /// <summary>
        /// arg0, empty, arg3, empty2, empty3, arg6, arg7, arg8, empty4 name no column of SampleOCM, so they filter nothing; jobID keeps the records of that job's samples (Sample.JobID).
        /// </summary>
        public List<SampleOCM> GetSampleOCMSearch(long? arg0, long? jobID, string empty, long? arg3, string empty2, string empty3, int? arg6, int? arg7, int? arg8, string empty4)
        {
            List<SampleOCM> found = Search(new { arg0, jobID, empty, arg3, empty2, empty3, arg6, arg7, arg8, empty4 });
            // With no jobID, the Search result comes back unfiltered.
            if (jobID == null)
                return found;
            List<long> ofJob = Query<long>("SELECT SampleID FROM Sample WHERE JobID = @jobID", new { jobID });
            // For example, found SampleIDs 5, 7 and 9 checked against job samples 7 and 9 give 7
            // and 9, in Search's order. Each Contains call scans the whole list.
            return found.Where(s => ofJob.Contains(s.SampleID)).ToList();
        }

        public List<SampleOCM> ProcessManySampleOCMXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
