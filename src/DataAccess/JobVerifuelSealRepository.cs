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

        public List<JobVerifuelSeal> GetJobVerifuelSealSearch(long? jobVerifuelSealID, long? jobID, string sealNumber, string counterSealNumber, string sampleDescription, string witnessedBy, int? flags, int? createdOn, int? lastUpdatedOn, string actionRequired)
        {
            return Search(new { jobVerifuelSealID, jobID, sealNumber, counterSealNumber, sampleDescription, witnessedBy, flags, createdOn, lastUpdatedOn, actionRequired });
        }

        public List<JobVerifuelSeal> ProcessManyJobVerifuelSealXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
