using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobElementFactorsRepository : Repository<JobElementFactors>
    {
        public JobElementFactorsRepository(string databaseName) : base(databaseName, "JobElementFactorsID")
        {
        }

        public List<JobElementFactors> GetAllFromJobElementFactors()
        {
            return GetAll();
        }

        public JobElementFactors GetJobElementFactorsByJobElementFactorsID(int jobElementFactorsID)
        {
            return GetOne(jobElementFactorsID);
        }

        /// <summary>
        /// arg0, arg2, arg3, arg4, arg5, arg6, arg7, arg8 name no column of JobElementFactors, so they filter nothing.
        /// </summary>
        public List<JobElementFactors> GetJobElementFactorsSearch(int? arg0, long? jobId, string arg2, decimal? arg3, string arg4, int? arg5, int? arg6, int? arg7, string arg8)
        {
            return Search(new { arg0, jobId, arg2, arg3, arg4, arg5, arg6, arg7, arg8 });
        }

        /// <summary>
        /// Inserts every record of the document, in one transaction.
        /// </summary>
        public void InsertJobElementFactorsXML(string xml)
        {
            InTransaction(transaction => { ReadXML(xml).ForEach(item => Add(item, transaction)); return 0; });
        }
    }
}
