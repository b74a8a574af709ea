/*
 * Reads JobType records through the generic Repository base, keyed on JobTypeID. A search maps two
 * bounds onto renamed properties, and a lookup finds a type by location.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTypeRepository : Repository<JobType>
    {
        public JobTypeRepository(string databaseName) : base(databaseName, "JobTypeID")
        {
        }

        public List<JobType> GetAllFromJobType()
        {
            return GetAll();
        }

        public JobType GetJobTypeByJobTypeID(int jobTypeID)
        {
            return GetOne(jobTypeID);
        }

        /// <summary>
        /// operatorName, name, name2, statusCode, managedByOpCode, clientDateOpCode, managedBy name no column of JobType, so they filter nothing.
        /// </summary>
        public List<JobType> GetJobTypeSearch(int? idMax, int? operatorName, string name, int? idMin, string name2, string statusCode, int? managedByOpCode, int? clientDateOpCode, string managedBy)
        {
            // idMax and idMin reach Search as JobTypeIDMax and JobTypeIDMin. The other values keep
            // their parameter names.
            return Search(new { JobTypeIDMax = idMax, operatorName, name, JobTypeIDMin = idMin, name2, statusCode, managedByOpCode, clientDateOpCode, managedBy });
        }
    

        public JobType GetJobTypeByLocationID(int locationID)
        {
            // Matches on the LocationID column through GetOneWhere and returns a single JobType.
            return GetOneWhere(new { LocationID = locationID });
        }
}
}
