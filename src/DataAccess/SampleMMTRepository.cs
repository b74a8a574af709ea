/*
 * Handles SampleMMT records keyed by the SampleID column, so each lookup here takes a sample ID.
 * Besides the inherited calls, it lists records by an ID string and by job. The job listing uses a
 * SQL query that matches records to samples by SampleID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleMMTRepository : Repository<SampleMMT>
    {
        public SampleMMTRepository(string databaseName) : base(databaseName, "SampleID")
        {
        }

        public List<SampleMMT> GetAllFromSampleMMT()
        {
            return GetAll();
        }

        public SampleMMT GetSampleMMTBySampleID(long sampleID)
        {
            return GetOne(sampleID);
        }

        /// <summary>
        /// actionRequiredID, sampleType, packageDescription name no column of SampleMMT, so they filter nothing.
        /// </summary>
        public List<SampleMMT> GetSampleMMTSearch(long? sampleID, string packageStatus, int? actionRequiredID, int? sampleType, int? weightUnitID, string packageDescription)
        {
            return Search(new { sampleID, packageStatus, actionRequiredID, sampleType, weightUnitID, packageDescription });
        }

        public List<SampleMMT> ProcessManySampleMMTXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// Unlike the other methods here, this one is declared to return IEnumerable, so callers
        /// that need a List must convert.
        /// </summary>
        public IEnumerable<SampleMMT> GetManySampleMMTBySampleIDs(string sampleIDs)
        {
            return GetManyByIDString("SampleID", sampleIDs);
        }

        /// <summary>
        /// The records of the samples (Sample.JobID) of the job.
        /// </summary>
        public List<SampleMMT> GetManySampleMMTsByJobID(long jobID)
        {
            // jobID is bound as the @jobID parameter rather than spliced into the text, and only
            // the inherited Table name is concatenated.
            return Query<SampleMMT>("SELECT * FROM " + Table + " WHERE SampleID IN (SELECT SampleID FROM Sample WHERE JobID = @jobID)", new { jobID });
        }
    }
}
