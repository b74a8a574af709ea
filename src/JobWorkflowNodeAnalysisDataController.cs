/*
 * Routes the standard controller operations for JobWorkflowNodeAnalysis records to a single static
 * repository, created once in the static constructor from a fixed name. Single-record methods make
 * one repository call. List methods make one call per element in input order, with no transaction
 * and no batching. Search turns positional WCFSearchParameter values into repository filters.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobWorkflowNodeAnalysisDataController : IDALDataController<JobWorkflowNodeAnalysis>
    {
        private static JobWorkflowNodeAnalysisRepository repository;

        static JobWorkflowNodeAnalysisDataController()
        {
            repository = new JobWorkflowNodeAnalysisRepository("Oblavan");
        }

        public JobWorkflowNodeAnalysis GetOne(int iD)
        {
            return repository.GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisID(iD);
        }

        /// <summary>
        /// Fetches each id with its own call, so results line up with the input ids; an empty list
        /// returns an empty list, and null throws a plain System.Exception.
        /// </summary>
        public List<JobWorkflowNodeAnalysis> GetMany(List<int> iD)
        {
            if (iD == null) { throw new System.Exception("You must supply an id for JobWorkflowNodeAnalysis.GetMany."); }

            var retList = new List<JobWorkflowNodeAnalysis>();
            foreach (var ID in iD)
            {
                retList.Add(repository.GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisID(ID));
            }

            return retList;
        }

        public List<JobWorkflowNodeAnalysis> GetAll()
        {
            return repository.GetAllFromJobWorkflowNodeAnalysis();
        }

        public JobWorkflowNodeAnalysis InsertOne(JobWorkflowNodeAnalysis domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<JobWorkflowNodeAnalysis> InsertMany(List<JobWorkflowNodeAnalysis> domainObject)
        {
            var retlist = new List<JobWorkflowNodeAnalysis>();
            foreach (var jobWorkflowNodeAnalysis in domainObject)
            {
                repository.Add(jobWorkflowNodeAnalysis);
                retlist.Add(jobWorkflowNodeAnalysis);
            }
            return retlist;
        }

        public void UpdateOne(JobWorkflowNodeAnalysis domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobWorkflowNodeAnalysis> domainObject)
        {
            foreach (var jobWorkflowNodeAnalysis in domainObject)
            {
                repository.Save(jobWorkflowNodeAnalysis);
            }
        }

        /// <summary>
        /// Only JobWorkflowNodeAnalysisID is passed on; a null object throws before the repository
        /// call.
        /// </summary>
        public void DeleteOne(JobWorkflowNodeAnalysis domainObject)
        {
            repository.Remove(domainObject.JobWorkflowNodeAnalysisID);
        }

        public void DeleteMany(List<JobWorkflowNodeAnalysis> domainObject)
        {
            foreach (var jobWorkflowNodeAnalysis in domainObject)
            {
                repository.Remove(jobWorkflowNodeAnalysis.JobWorkflowNodeAnalysisID);
            }
        }

        /// <summary>
        /// Reads five SearchInts, one SearchStrings and one SearchBigInts entry by fixed index, so
        /// shorter arrays fail with an out-of-range exception. SearchInts[4] is the analysis
        /// parameter filter, and ReportSection is passed with no string operator.
        /// </summary>
        public List<JobWorkflowNodeAnalysis> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            var AnalysisCategoryID = domainObject.SearchInts[0];
            var AnalysisGroupID = domainObject.SearchInts[1];
            var AnalysisID = domainObject.SearchInts[2];
            var UnitID = domainObject.SearchInts[3];
            var AnalysisParameterID = domainObject.SearchInts[4];
            var ReportSection = domainObject.SearchStrings[0];
            var JobWorkflowNodeAnalysisID = domainObject.SearchBigInts[0];
            return repository.GetJobWorkflowNodeAnalysisSearch(JobWorkflowNodeAnalysisID, AnalysisCategoryID, AnalysisGroupID, AnalysisID, UnitID, AnalysisParameterID, ReportSection);
        }
    }
}
