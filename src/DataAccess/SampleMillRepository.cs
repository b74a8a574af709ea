using System.Linq;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleMillRepository : Repository<SampleMill>
    {
        public SampleMillRepository(string databaseName) : base(databaseName, "SampleMillID")
        {
        }

        public List<SampleMill> GetAllFromSampleMill()
        {
            return GetAll();
        }

        public SampleMill GetSampleMillBySampleMillID(int sampleMillID)
        {
            return GetOne(sampleMillID);
        }

        /// <summary>
        /// The records of the samples (Sample.JobID) of the job.
        /// </summary>
        public List<SampleMill> GetSampleMillByJobID(long jobID)
        {
            return Query<SampleMill>("SELECT * FROM " + Table + " WHERE SampleID IN (SELECT SampleID FROM Sample WHERE JobID = @jobID)", new { jobID });
        }

        /// <summary>
        /// jobID keeps the records of that job's samples (Sample.JobID).
        /// </summary>
        public List<SampleMill> GetSampleMillSearch(long? sampleMillID, int? millID, int? sampleID, int? jobID, string createdBy)
        {
            List<SampleMill> found = Search(new { sampleMillID, millID, sampleID, createdBy });
            if (jobID == null)
                return found;
            var ofJob = GetSampleMillByJobID(jobID.Value).Select(m => m.SampleMillID);
            return found.Where(m => ofJob.Contains(m.SampleMillID)).ToList();
        }

        /// <summary>
        /// Inserts every record of the document, in one transaction.
        /// </summary>
        public void InsertResultXML(string xml)
        {
            InTransaction(transaction => { ReadXML(xml).ForEach(item => Add(item, transaction)); return 0; });
        }

        /// <summary>
        /// Updates every record of the document by its SampleMillID, in one transaction.
        /// </summary>
        public void UpdateResultXML(string xml)
        {
            InTransaction(transaction => { ReadXML(xml).ForEach(item => Save(item, transaction)); return 0; });
        }
    }
}
