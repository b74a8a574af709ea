/*
 * Reads and searches JobNormaliseSet records through the generic repository base, whose id column
 * is JobNormaliseSetID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobNormaliseSetRepository : Repository<JobNormaliseSet>
    {
        /// <summary>
        /// The base gets JobNormaliseSetID as the id column that GetOne matches in the lookup
        /// below.
        /// </summary>
        public JobNormaliseSetRepository(string databaseName) : base(databaseName, "JobNormaliseSetID")
        {
        }

        public List<JobNormaliseSet> GetAllFromJobNormaliseSet()
        {
            return GetAll();
        }

        public JobNormaliseSet GetJobNormaliseSetByJobNormaliseSetID(int jobNormaliseSetID)
        {
            return GetOne(jobNormaliseSetID);
        }

        /// <summary>
        /// jobID, jobNumber, jobYear, normaliseSetID, normaliseSetName name no column of JobNormaliseSet, so they filter nothing.
        /// </summary>
        public List<JobNormaliseSet> GetJobNormaliseSetSearch(long? jobID, int? jobNumber, int? jobYear, int? normaliseSetID, string normaliseSetName)
        {
            // The five values are passed under their own names, and Search matches them against
            // JobNormaliseSet columns by those names.
            return Search(new { jobID, jobNumber, jobYear, normaliseSetID, normaliseSetName });
        }
    }
}
