using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobVerifuelSealRepository : Repository<JobVerifuelSeal>
    {
        public JobVerifuelSealRepository(string databaseName) : base(databaseName, "JobVerifuelSealID")
        {
        }

        public List<JobVerifuelSeal> GetAllFromJobVerifuelSeal()
        {
            return GetAll();
        }

        public JobVerifuelSeal GetJobVerifuelSealByJobVerifuelSealID(long jobVerifuelSealID)
        {
            return GetOne(jobVerifuelSealID);
        }

        /// <summary>
        /// arg0, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9 name no column of JobVerifuelSeal, so they filter nothing.
        /// </summary>
        public List<JobVerifuelSeal> GetJobVerifuelSealSearch(long? arg0, long? jobID, string arg2, string arg3, string arg4, string arg5, int? arg6, int? arg7, int? arg8, string arg9)
        {
            return Search(new { arg0, jobID, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9 });
        }

        public List<JobVerifuelSeal> ProcessManyJobVerifuelSealXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
