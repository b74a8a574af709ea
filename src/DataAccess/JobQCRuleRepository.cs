using System.Collections.Generic;
using System.Linq;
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
        /// jobNumber, jobYear, qCRuleSetNameSearchOp, qCRuleSetName1, qCRuleSetName2, qCRuleEnabled, qCRuleBlankSpikeDuplicate, qCRuleSearchStringOp, qCRuleSearchString name no column of JobQCRule, so they filter nothing.
        /// </summary>
        public List<JobQCRule> GetJobQCRuleSearch(long? jobID, int? jobNumber, int? jobYear, int? qCRuleSetID, int? qCRuleSetNameSearchOp, string qCRuleSetName1, string qCRuleSetName2, string qCRuleEnabled, int? qCRuleBlankSpikeDuplicate, int? qCRuleSearchStringOp, string qCRuleSearchString)
        {
            return Search(new { jobID, jobNumber, jobYear, qCRuleSetID, qCRuleSetNameSearchOp, qCRuleSetName1, qCRuleSetName2, qCRuleEnabled, qCRuleBlankSpikeDuplicate, qCRuleSearchStringOp, qCRuleSearchString });
        }

        public List<JobQCRule> GetJobQCRuleByJobID(long jobID)
        {
            return GetManyWhere(new { JobID = jobID });
        }

        /// <summary>
        /// Gives the job one rule for each QC rule set of the comma-separated ids that it does
        /// not hold yet.
        /// </summary>
        public void InsertIntoJobQCByQCRuleSetIDs(long jobID, string qCRuleSetIDs)
        {
            InTransaction(transaction =>
            {
                var held = GetManyWhere(new { JobID = jobID }, transaction).Select(r => r.QCRuleSetID).ToList();
                foreach (int id in SplitList(qCRuleSetIDs).Select(int.Parse).Distinct())
                    if (!held.Contains(id))
                        Add(new JobQCRule { JobID = jobID, QCRuleSetID = id }, transaction);
                return 0;
            });
        }
    }
}
