using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobElementRepository : Repository<JobElement>
    {
        public JobElementRepository(string databaseName) : base(databaseName, "JobElementID")
        {
        }

        public List<JobElement> GetAllFromJobElement()
        {
            return GetAll();
        }

        public JobElement GetJobElementByJobElementID(int jobElementID)
        {
            return GetOne(jobElementID);
        }

        public List<JobElement> GetJobElementByJobID(long jobID)
        {
            return GetManyWhere(new { jobID });
        }

        /// <summary>
        /// arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 name no column of JobElement, so they filter nothing.
        /// </summary>
        public List<JobElement> GetJobElementSearch(long? jobID, int? arg1, int? arg2, string arg3, string arg4, string arg5, string arg6, int? arg7, int? arg8, int? arg9, string arg10)
        {
            return Search(new { jobID, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 });
        }
    }
}
