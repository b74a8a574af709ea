using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobOPRepository : Repository<JobOP>
    {
        public JobOPRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<JobOP> GetAllFromJobOP()
        {
            return GetAll();
        }

        public JobOP GetJobOPByJobID(long jobID)
        {
            return GetOne(jobID);
        }

        /// <summary>
        /// txtSourcesystemjob, the source-system job name of SearchStrings[7], filters
        /// SourceSystemJobName when sourceSystemJobName is not given.
        /// searchString0, searchInt3, searchDate0, searchDate1, searchInt5, searchInt7, searchInt8, searchString1, searchString2, matchAll, isActive, searchInt0, searchInt11, searchInt12, searchString3, searchString5, searchInt14, searchInt15, searchString6, searchInt17 name no column of JobOP, so they filter nothing.
        /// </summary>
        public List<JobOP> GetJobOPSearch(string searchString0, int? searchInt3, int? locationID, DateTime? searchDate0, DateTime? searchDate1, int? searchInt5, int? searchInt7, int? statusID, int? searchInt8, string searchString1, string searchString2, bool? matchAll, bool? isActive, int? searchInt0, int? searchInt11, int? searchInt12, string searchString3, string sourceSystemJobName, long? sourceSystemID, string searchString5, int? searchInt14, int? searchInt15, string searchString6, int? searchInt17, string txtSourcesystemjob)
        {
            return Search(new { searchString0, searchInt3, locationID, searchDate0, searchDate1, searchInt5, searchInt7, statusID, searchInt8, searchString1, searchString2, matchAll, isActive, searchInt0, searchInt11, searchInt12, searchString3, SourceSystemJobName = sourceSystemJobName ?? txtSourcesystemjob, sourceSystemID, searchString5, searchInt14, searchInt15, searchString6, searchInt17 });
        }

        public List<JobOP> GetManyJobOPByJobIDs(string jobIDs)
        {
            return GetManyByIDString("JobID", jobIDs);
        }

        public List<JobOP> GetManyJobOPByJsonJobIDs(string jobIDs)
        {
            return GetManyByJson("JobID", jobIDs);
        }

        public List<JobOP> ProcessManyJobOPXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
