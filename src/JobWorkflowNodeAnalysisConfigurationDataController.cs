/*
 * Maps the standard controller operations for JobWorkflowNodeAnalysisConfiguration records onto
 * one repository instance, held in a static field and created in the static constructor. Reads by
 * id and the list-based insert, update and delete methods call the repository once per record. A
 * list of n items therefore costs n calls, and a failure part way through leaves the earlier calls
 * already made. Search turns a WCFSearchParameter into the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobWorkflowNodeAnalysisConfigurationDataController : IDALDataController<JobWorkflowNodeAnalysisConfiguration>
    {
        private static JobWorkflowNodeAnalysisConfigurationRepository repository;

        static JobWorkflowNodeAnalysisConfigurationDataController()
        {
            repository = new JobWorkflowNodeAnalysisConfigurationRepository("Oblavan");
        }

        public JobWorkflowNodeAnalysisConfiguration GetOne(int iD)
        {
            return repository.GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationID(iD);
        }

        /// <summary>
        /// Ids are fetched one at a time, and a duplicate id is fetched and returned twice; an
        /// empty list makes no calls, and a null list throws a plain System.Exception.
        /// </summary>
        public List<JobWorkflowNodeAnalysisConfiguration> GetMany(List<int> iD)
        {
            if (iD == null) { throw new System.Exception("You must supply an id for JobWorkflowNodeAnalysisConfiguration.GetMany."); }

            var retList = new List<JobWorkflowNodeAnalysisConfiguration>();
            foreach (var ID in iD)
            {
                retList.Add(repository.GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationID(ID));
            }

            return retList;
        }

        public List<JobWorkflowNodeAnalysisConfiguration> GetAll()
        {
            return repository.GetAllFromJobWorkflowNodeAnalysisConfiguration();
        }

        /// <summary>
        /// Returns the instance it passed to Add rather than a fresh read.
        /// </summary>
        public JobWorkflowNodeAnalysisConfiguration InsertOne(JobWorkflowNodeAnalysisConfiguration domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<JobWorkflowNodeAnalysisConfiguration> InsertMany(List<JobWorkflowNodeAnalysisConfiguration> domainObject)
        {
            var retlist = new List<JobWorkflowNodeAnalysisConfiguration>();
            foreach (var jobWorkflowNodeAnalysisConfiguration in domainObject)
            {
                repository.Add(jobWorkflowNodeAnalysisConfiguration);
                retlist.Add(jobWorkflowNodeAnalysisConfiguration);
            }
            return retlist;
        }

        public void UpdateOne(JobWorkflowNodeAnalysisConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobWorkflowNodeAnalysisConfiguration> domainObject)
        {
            foreach (var jobWorkflowNodeAnalysisConfiguration in domainObject)
            {
                repository.Save(jobWorkflowNodeAnalysisConfiguration);
            }
        }

        /// <summary>
        /// Only the id property is read; the rest of the object does not affect the delete.
        /// </summary>
        public void DeleteOne(JobWorkflowNodeAnalysisConfiguration domainObject)
        {
            repository.Remove(domainObject.JobWorkflowNodeAnalysisConfigurationID);
        }

        public void DeleteMany(List<JobWorkflowNodeAnalysisConfiguration> domainObject)
        {
            foreach (var jobWorkflowNodeAnalysisConfiguration in domainObject)
            {
                repository.Remove(jobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisConfigurationID);
            }
        }

        /// <summary>
        /// Requires at least four SearchInts, one SearchStrings and one SearchBigInts entry, or
        /// indexing fails before any repository call. The id filter is read from SearchBigInts[0]
        /// even though GetOne takes an int.
        /// </summary>
        public List<JobWorkflowNodeAnalysisConfiguration> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            var AnalysisCategoryID = domainObject.SearchInts[0];
            var AnalysisGroupID = domainObject.SearchInts[1];
            var AnalysisID = domainObject.SearchInts[2];
            var UnitID = domainObject.SearchInts[3];
            var ReportSection = domainObject.SearchStrings[0];
            var JobWorkflowNodeAnalysisConfigurationID = domainObject.SearchBigInts[0];

            // ReportSection is passed unchanged, with no operator, and the id comes first in the
            // repository's argument list although it is read last.
            return repository.GetJobWorkflowNodeAnalysisConfigurationSearch(JobWorkflowNodeAnalysisConfigurationID, AnalysisCategoryID, AnalysisGroupID, AnalysisID, UnitID, ReportSection);
        }
    }
}
