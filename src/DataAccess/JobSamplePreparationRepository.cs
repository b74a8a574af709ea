using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobSamplePreparationRepository : Repository<JobSamplePreparation>
    {
        public JobSamplePreparationRepository(string databaseName) : base(databaseName, "JobSamplePreparationID")
        {
        }

        public List<JobSamplePreparation> GetAllFromJobSamplePreparation()
        {
            return GetAll();
        }

        public List<JobSamplePreparation> GetJobSamplePreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public JobSamplePreparation GetJobSamplePreparationByJobSamplePreparationID(int jobSamplePreparationID)
        {
            return GetOne(jobSamplePreparationID);
        }

        public List<JobSamplePreparation> GetManyJobSamplePreparationByIDS(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }
    }
}
