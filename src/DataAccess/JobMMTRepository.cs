using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobMMTRepository : Repository<JobMMT>
    {
        public JobMMTRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<JobMMT> GetAllFromJobMMT()
        {
            return GetAll();
        }

        public JobMMT GetJobMMTByJobID(long jobID)
        {
            return GetOne(jobID);
        }

        public List<JobMMT> GetManyJobMMTByJobID(string jobID)
        {
            return GetManyWhere(new { jobID });
        }

        public List<JobMMT> ProcessManyJobMMTXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
