using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobVerifuelRepository : Repository<JobVerifuel>
    {
        public JobVerifuelRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<JobVerifuel> GetAllFromJobVerifuel()
        {
            return GetAll();
        }

        public JobVerifuel GetJobVerifuelByJobID(long jobID)
        {
            return GetOne(jobID);
        }

        /// <summary>
        /// fleetSearchID, updateDate, bunkerDateSearchID, updateDateSearchID, productSearchID, flagSearchID, companyName, fullName, assignedToSuperintendent, gradeLowSulphurSearchID, productGradeLowSulphurSearchID, vesselTypeEngineName name no column of JobVerifuel, so they filter nothing.
        /// </summary>
        public List<JobVerifuel> GetJobVerifuelSearch(string vesselName, int? fleetID, int? fleetSearchID, DateTime? bunkerDate, DateTime? updateDate, int? bunkerDateSearchID, int? updateDateSearchID, string supplier, string gradeOrdered, int? productID, int? productSearchID, string productGradeSulphurContent, string weatherCondition, string gradeSulphurContent, string createdBy, int? flags, int? flagSearchID, string vesselLocation, string lastUpdatedBy, string companyName, string fullName, string assignedToSuperintendent, int? gradeLowSulphurSearchID, int? productGradeLowSulphurSearchID, string vesselTypeEngineName)
        {
            return Search(new { vesselName, fleetID, fleetSearchID, bunkerDate, updateDate, bunkerDateSearchID, updateDateSearchID, supplier, gradeOrdered, productID, productSearchID, productGradeSulphurContent, weatherCondition, gradeSulphurContent, createdBy, flags, flagSearchID, vesselLocation, lastUpdatedBy, companyName, fullName, assignedToSuperintendent, gradeLowSulphurSearchID, productGradeLowSulphurSearchID, vesselTypeEngineName });
        }

        public List<JobVerifuel> GetManyJobVerifuelByJobIDs(string jobIDs)
        {
            return GetManyByIDString("JobID", jobIDs);
        }

        public List<JobVerifuel> ProcessManyJobVerifuelXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
