using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobQCRuleRepository : Repository<JobQCRule>
    {
        public JobQCRuleRepository(string databaseName) : base(databaseName, "JobQCRuleID")
        {
        }

        public List<JobQCRule> GetAllFromJobQCRule()
        {
            return GetAll();
        }

        public JobQCRule GetJobQCRuleByJobQCRuleID(int jobQCRuleID)
        {
            return GetOne(jobQCRuleID);
        }

        /// <summary>
        /// jobID, jobNumber, jobYear, qCRuleSetID, qCRuleSetNameSearchOp, qCRuleSetName1, qCRuleSetName2, qCRuleEnabled, qCRuleBlankSpikeDuplicate, qCRuleSearchStringOp, qCRuleSearchString name no column of JobQCRule, so they filter nothing.
        /// </summary>
        public List<JobQCRule> GetJobQCRuleSearch(long? jobID, int? jobNumber, int? jobYear, int? qCRuleSetID, int? qCRuleSetNameSearchOp, string qCRuleSetName1, string qCRuleSetName2, string qCRuleEnabled, int? qCRuleBlankSpikeDuplicate, int? qCRuleSearchStringOp, string qCRuleSearchString)
        {
            return Search(new { jobID, jobNumber, jobYear, qCRuleSetID, qCRuleSetNameSearchOp, qCRuleSetName1, qCRuleSetName2, qCRuleEnabled, qCRuleBlankSpikeDuplicate, qCRuleSearchStringOp, qCRuleSearchString });
        }
    }
}
