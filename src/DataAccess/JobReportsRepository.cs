using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobReportsRepository : Repository<JobReports>
    {
        public JobReportsRepository(string databaseName) : base(databaseName, "JobReportsID")
        {
        }

        public List<JobReports> GetAllFromJobReports()
        {
            return GetAll();
        }

        public JobReports GetJobReportsByJobReportsID(int jobReportsID)
        {
            return GetOne(jobReportsID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14 name no column of JobReports, so they filter nothing.
        /// </summary>
        public List<JobReports> GetJobReportsSearch(int? arg0, int? arg1, long? arg2, int? arg3, int? arg4, bool? arg5, int? arg6, bool? arg7, int? arg8, int? arg9, int? arg10, int? arg11, string arg12, string arg13, string arg14)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14 });
        }
    }
}
