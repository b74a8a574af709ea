/*
 * Reads and saves JobVerifuelSeal records through the generic Repository base, keyed on
 * JobVerifuelSealID. Every method forwards to one base helper.
 */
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

        public List<JobVerifuelSeal> GetJobVerifuelSealSearch(long? jobVerifuelSealID, long? jobID, string sealNumber, string counterSealNumber, string sampleDescription, string witnessedBy, int? flags, int? createdOnOp, int? lastUpdatedOnOp, string actionRequired)
        {
            // All ten values, including createdOnOp and lastUpdatedOnOp, reach Search under their
            // parameter names.
            return Search(new { jobVerifuelSealID, jobID, sealNumber, counterSealNumber, sampleDescription, witnessedBy, flags, createdOnOp, lastUpdatedOnOp, actionRequired });
        }

        public List<JobVerifuelSeal> ProcessManyJobVerifuelSealXML(string xml)
        {
            // The XML batch runs without a caller transaction.
            return ProcessXML(xml);
        }
    }
}
