/*
 * Reads and saves JobVerifuelPickup records through the generic Repository base. JobID serves as
 * the key, so a pickup is looked up by its job's id.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobVerifuelPickupRepository : Repository<JobVerifuelPickup>
    {
        public JobVerifuelPickupRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<JobVerifuelPickup> GetAllFromJobVerifuelPickup()
        {
            return GetAll();
        }

        public JobVerifuelPickup GetJobVerifuelPickupByJobID(long jobID)
        {
            // The job id is the key here, passed to GetOne as a long.
            return GetOne(jobID);
        }

        /// <summary>
        /// flagSearchID, fleetSearchID name no column of JobVerifuelPickup, so they filter nothing.
        /// </summary>
        public List<JobVerifuelPickup> GetJobVerifuelPickupSearch(long? jobID, string companyName, string contactPerson, int? flags, int? flagSearchID, int? fleetSearchID, string pickupAddress)
        {
            // jobID, companyName, contactPerson, flags and pickupAddress are the values that
            // remain once the two listed above are set aside.
            return Search(new { jobID, companyName, contactPerson, flags, flagSearchID, fleetSearchID, pickupAddress });
        }

        public List<JobVerifuelPickup> ProcessManyJobVerifuelPickupXML(string xml)
        {
            // The XML batch runs without a caller transaction.
            return ProcessXML(xml);
        }
    }
}
