/*
 * Handles SampleConfiguration records through inherited Repository<SampleConfiguration> members,
 * with SampleConfigurationID as the ID column name. It has no search or XML method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleConfigurationRepository : Repository<SampleConfiguration>
    {
        public SampleConfigurationRepository(string databaseName) : base(databaseName, "SampleConfigurationID")
        {
        }

        public List<SampleConfiguration> GetAllFromSampleConfiguration()
        {
            return GetAll();
        }

        public SampleConfiguration GetSampleConfigurationBySampleConfigurationID(int sampleConfigurationID)
        {
            return GetOne(sampleConfigurationID);
        }

        public SampleConfiguration GetSampleConfigurationByJobTypeIDAndByLocationID(int jobTypeID, int locationID)
        {
            // Both values go to GetOneWhere together, as properties named jobTypeID and
            // locationID.
            return GetOneWhere(new { jobTypeID, locationID });
        }
    }
}
