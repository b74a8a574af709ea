/*
 * Serves job QC rules through the common data-controller contract, handing every call to one
 * static repository created in the static constructor. Reads, inserts, updates and deletes work
 * one item per repository call. InsertIntoJobQCByQCRuleSetIDs instead joins a list of rule set ids
 * into one comma-separated string for a single bulk repository call. Search maps nine int slots
 * and four string slots of a WCFSearchParameter onto the repository search, combining three of the
 * ints with strings through SearchHelper.StringOp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobQCRuleDataController : IDALDataController<JobQCRule>  
    {
        static JobQCRuleRepository repository;

        static JobQCRuleDataController()
        {
            repository = new JobQCRuleRepository("Oblavan");
        }
        public JobQCRule GetOne(int iD)
        {
            return repository.GetJobQCRuleByJobQCRuleID(iD);
        }

        /// <summary>
        /// Ids are fetched one call each, in input order. A null list throws, and an empty list
        /// returns an empty list.
        /// </summary>
        public List<JobQCRule> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobQCRule.GetMany.");
            }

            List<JobQCRule> result = new List<JobQCRule>();
            foreach (int id in iD)
            {

                result.Add(repository.GetJobQCRuleByJobQCRuleID(id));
            }
            return result;
        }
        /// <summary>
        /// Filters by the Int64 job key rather than by a rule id, and returns the repository's list
        /// for that job.
        /// </summary>
        public List<JobQCRule> GetJobQCRuleByJobID(Int64 jobID)
        {
            return repository.GetJobQCRuleByJobID(jobID);
        }
        public List<JobQCRule> GetAll()
        {
            return repository.GetAllFromJobQCRule();
        }

        /// <summary>
        /// This function will insert all job QC rules by the given QCRuleSetIDs in Job table
        /// All other functions should use this function to insert job QC rules, and not IJobQCRuleRepository function
        /// IJobQCRuleRepository function should only be used to insert one or two Job QC rules
        /// </summary>
        public void InsertIntoJobQCByQCRuleSetIDs(Int64 jobID, List<int> QCRuleSetIDs)
        {
            // With the generic String.Join, the ids [3, 7] become "3, 7". An empty list gives an
            // empty string, which the check below uses to skip the repository call entirely.
            String QCRuleSetIDsStr = String.Join(", ", QCRuleSetIDs.ToArray());
            if (!String.IsNullOrWhiteSpace(QCRuleSetIDsStr))
                repository.InsertIntoJobQCByQCRuleSetIDs(jobID, QCRuleSetIDsStr);
        }

        public JobQCRule InsertOne(JobQCRule domainObject)
        {
            repository.Add(domainObject);
            return domainObject;

        }

        /// <summary>
        /// Adds the items in list order and returns a new list of the same references. An exception
        /// from Add ends the loop after the earlier items have already been added.
        /// </summary>
        public List<JobQCRule> InsertMany(List<JobQCRule> domainObject)
        {
            List<JobQCRule> result = new List<JobQCRule>();
            foreach (JobQCRule jobJobQCRule in domainObject)
            {
                repository.Add(jobJobQCRule);
                result.Add(jobJobQCRule);

            }
            return result;
        }



        public void UpdateOne(JobQCRule domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<JobQCRule> domainObject)
        {
            foreach (JobQCRule JobJobQCRule in domainObject)
                repository.Save(JobJobQCRule);

        }
        /// <summary>
        /// Deletion uses only JobQCRuleID; the other fields of the object are ignored.
        /// </summary>
        public void DeleteOne(JobQCRule domainObject)
        {
            repository.Remove(domainObject.JobQCRuleID);
        }
        public void DeleteMany(List<JobQCRule> domainObject)
        {
            foreach (JobQCRule JobQCRule in domainObject)
                repository.Remove(JobQCRule.JobQCRuleID);
        }
        /// <summary>
        /// SearchInts needs at least nine slots and SearchStrings at least four, or indexing throws
        /// before the repository is reached.
        /// </summary>
        public List<JobQCRule> Search(WCFSearchParameter domainObject)
        {
            Int64? JobID = domainObject.SearchBigInts[0];

            Int32? JobNumber = domainObject.SearchInts[0];
            Int32? JobYear = domainObject.SearchInts[1];
            Int32? QCRuleSetID = domainObject.SearchInts[2];
            Int32? QCRuleSetNameSearchOp = domainObject.SearchInts[3];
            Int32? QCRuleSetNameSearchClient = domainObject.SearchInts[4];
            Int32? QCRulePriority = domainObject.SearchInts[5];
            Int32? QCRuleEnabledSearchOp = domainObject.SearchInts[6];
            Int32? QCRuleBlankSpikeDuplicate = domainObject.SearchInts[7];
            Int32? QCRuleSearchStringOp = domainObject.SearchInts[8];
            String QCRuleSetName1 = domainObject.SearchStrings[0];
            String QCRuleSetName2 = domainObject.SearchStrings[1];
            String QCRuleEnabled = domainObject.SearchStrings[2];
            String QCRuleSearchString = domainObject.SearchStrings[3];

            // SearchInts[4] is combined with SearchStrings[0], SearchInts[5] with
            // SearchStrings[1], and SearchInts[6] with SearchStrings[2] through
            // SearchHelper.StringOp. SearchInts[3], [7] and [8] and SearchStrings[3] pass through
            // unchanged.
            return repository.GetJobQCRuleSearch(JobID, JobNumber, JobYear, QCRuleSetID, QCRuleSetNameSearchOp, SearchHelper.StringOp(QCRuleSetNameSearchClient, QCRuleSetName1), SearchHelper.StringOp(QCRulePriority, QCRuleSetName2), SearchHelper.StringOp(QCRuleEnabledSearchOp, QCRuleEnabled), QCRuleBlankSpikeDuplicate, QCRuleSearchStringOp, QCRuleSearchString);
        }
    }
}
