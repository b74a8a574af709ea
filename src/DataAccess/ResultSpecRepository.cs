/*
 * Reads and writes ResultSpec rows through the generic Repository base, keyed on ResultSpecID,
 * with most methods forwarding straight to it. Only the search adds its own step: when a job or
 * sample is given, it looks up ResultIDs in the Result table and filters the specs in memory.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultSpecRepository : Repository<ResultSpec>
    {
        public ResultSpecRepository(string databaseName) : base(databaseName, "ResultSpecID")
        {
        }

        public List<ResultSpec> GetAllFromResultSpec()
        {
            return GetAll();
        }

        public List<ResultSpec> GetManyResultSpecsByField(string xmlFields, string searchField, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xmlFields, searchField, "", dbTransaction);
        }

        public ResultSpec GetResultSpecByResultSpecID(long resultSpecID)
        {
            return GetOne(resultSpecID);
        }

        /// <summary>
        /// compTypeId, elemName, sampleTypeDesc, repId, packageId name no column of ResultSpec, so they filter nothing; jobId and sampleId keep the specs of that job's or sample's results (Result.JobID, Result.SampleID).
        /// </summary>
        public List<ResultSpec> GetResultSpecSearch(long? jobId, long? sampleId, int? compTypeId, string elemName, string sampleTypeDesc, int? repId, int? packageId, int? specId, int? versionNo, string specName)
        {
            // versionNo goes in under the name SpecVersionNo; jobId and sampleId stay out of this
            // call and are applied below.
            List<ResultSpec> found = Search(new { compTypeId, elemName, sampleTypeDesc, repId, packageId, specId, SpecVersionNo = versionNo, specName });
            if (jobId == null && sampleId == null)
                return found;
            // Each IS NULL test lets an unset argument match every row, so jobId = 5 alone yields
            // the ResultIDs of all of job 5's results.
            List<long> ofResults = Query<long>("SELECT ResultID FROM Result WHERE (@jobId IS NULL OR JobID = @jobId) AND (@sampleId IS NULL OR SampleID = @sampleId)", new { jobId, sampleId });
            // Specs with no ResultID are dropped whenever a job or sample is given.
            return found.Where(r => r.ResultID != null && ofResults.Contains(r.ResultID.Value)).ToList();
        }

        public List<ResultSpec> ProcessManyResultSpecXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
