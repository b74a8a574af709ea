using System.Linq;
using System.Data.Common;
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
        /// fleetSearchID, bunkerDateSearchID, updateDateSearchID, productSearchID and flagSearchID are
        /// the operators of fleetID, bunkerDate, updateDate (LastUpdatedOn), productID and flags.
        /// companyName, fullName, assignedToSuperintendent, gradeLowSulphurSearchID, productGradeLowSulphurSearchID, vesselTypeEngineName name no column of JobVerifuel, so they filter nothing.
        /// </summary>
        public List<JobVerifuel> GetJobVerifuelSearch(string vesselName, int? fleetID, int? fleetSearchID, DateTime? bunkerDate, DateTime? updateDate, int? bunkerDateSearchID, int? updateDateSearchID, string supplier, string gradeOrdered, int? productID, int? productSearchID, string productGradeSulphurContent, string weatherCondition, string gradeSulphurContent, string createdBy, int? flags, int? flagSearchID, string vesselLocation, string lastUpdatedBy, string companyName, string fullName, string assignedToSuperintendent, int? gradeLowSulphurSearchID, int? productGradeLowSulphurSearchID, string vesselTypeEngineName)
        {
            return Search(new { vesselName, fleetID, FleetIDOp = fleetSearchID, bunkerDate, LastUpdatedOn = updateDate, BunkerDateOp = bunkerDateSearchID, LastUpdatedOnOp = updateDateSearchID, supplier, gradeOrdered, productID, ProductIDOp = productSearchID, productGradeSulphurContent, weatherCondition, gradeSulphurContent, createdBy, flags, FlagsOp = flagSearchID, vesselLocation, lastUpdatedBy, companyName, fullName, assignedToSuperintendent, gradeLowSulphurSearchID, productGradeLowSulphurSearchID, vesselTypeEngineName });
        }

        public List<JobVerifuel> GetManyJobVerifuelByJobIDs(string jobIDs)
        {
            return GetManyByIDString("JobID", jobIDs);
        }

        public List<JobVerifuel> ProcessManyJobVerifuelXML(string xml)
        {
            return ProcessXML(xml);
        }
    

        /// <summary>
        /// Adds the record together with its job: a JobID that is not set gets the next id above
        /// the highest Job, and a Job row of that id is inserted where none exists.
        /// </summary>
        public void AddIncludedJob(JobVerifuel jobVerifuel, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction =>
            {
                if (jobVerifuel.JobID <= 0)
                    jobVerifuel.JobID = Query<long>("SELECT IFNULL(MAX(JobID), 0) + 1 FROM Job", null, transaction)[0];
                Execute("INSERT INTO Job (JobID) SELECT @JobID WHERE NOT EXISTS (SELECT 1 FROM Job WHERE JobID = @JobID)", new { jobVerifuel.JobID }, transaction);
                Add(jobVerifuel, transaction);
                return 0;
            }, dbTransaction);
        }

        /// <summary>
        /// The record of the job with its pickup and its seals, or null.
        /// </summary>
        public JobVerifuel GetJobVerifuelByJobIDWithDetail(long jobID)
        {
            JobVerifuel jobVerifuel = GetOne(jobID);
            if (jobVerifuel != null)
            {
                jobVerifuel.JobVerifuelPickup = Query<JobVerifuelPickup>("SELECT * FROM JobVerifuelPickup WHERE JobID = @jobID", new { jobID }).FirstOrDefault();
                jobVerifuel.JobVerifuelSeals = Query<JobVerifuelSeal>("SELECT * FROM JobVerifuelSeal WHERE JobID = @jobID ORDER BY JobVerifuelSealID", new { jobID });
            }
            return jobVerifuel;
        }
}
}
