using System.Collections.Generic;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// JobLabSection Data Controller.
    /// </summary>
    public class JobLabSectionDataController : IDALDataController<JobLabSection>
    {
        /// <summary>
        /// Both repositories are static and shared across every controller instance.
        /// </summary>
        private static JobLabSectionRepository repository;
        private static JobLabSectionAnalysisRepository repositoryAnalysis;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static JobLabSectionDataController()
        {
            // Both repositories are built once here; if either constructor throws, the whole type
            // becomes unusable for the process.
            repository = new JobLabSectionRepository("Oblavan");
            repositoryAnalysis = new JobLabSectionAnalysisRepository("Oblavan");
        }


        /// <summary>
        /// Process Gets a JobLabSection with a JobLabSectionID
        /// </summary>
        /// <param name="iD">The JobLabSectionID to checkout.</param>
        public JobLabSection GetOne(int iD)
        {
            return repository.GetJobLabSectionByJobLabSectionID(iD);
        }

        /// <summary>
        /// Process Gets a JobLabSection with a JobLabSectionID
        /// </summary>
        /// <param name="iD">The JobLabSectionID to checkout.</param>
        public JobLabSection GetOne(long iD)
        {
            // This long overload matches long job keys used elsewhere in this class; an int
            // argument binds to the int overload instead.
            return repository.GetJobLabSectionByJobLabSectionID(iD);
        }

        /// <summary>
        /// Gets a JobLabSection with a JobID and a LabSectionID.
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="labSectionID"></param>
        public JobLabSection GetJobLabSectionByJobIDAndByLabSectionID(int jobID, int labSectionID)
        {
            return repository.GetJobLabSectionByJobIDAndByLabSectionID(jobID, labSectionID);
        }

        /// <summary>
        /// Process Gets Many JobLabSectionells with a list of JobLabSectionIDs
        /// </summary>
        /// <param name="iD">The JobLabSectionID's to checkout.</param>
        public List<JobLabSection> GetMany(List<int> iD)
        {
            // A null list throws, while an empty list returns an empty result.
            if(iD == null)
            {
                throw new Exception("You must supply an id for JobLabSections.GetMany.");
            }

            var results = new List<JobLabSection>();
            foreach (int id in iD)
            {
                results.Add(repository.GetJobLabSectionByJobLabSectionID(id));
            }

            return results;
        }

        /// <summary>
        /// Process Gets the JobLabSectionells of a job id.
        /// </summary>
        public List<JobLabSection> GetManyByJobID(long jobId, DbTransaction dbTransaction = null)
        {
            // When dbTransaction is null, the repository call runs without a caller transaction.
            return repository.GetManyJobLabSectionByJobID(jobId, dbTransaction);
        }

        /// <summary>
        /// Process Gets a List Of JobLabSectionells with a list of job ids.
        /// </summary>
        public List<JobLabSection> GetManyByManyJobID(List<long> jobIds)
        {
            return repository.GetManyJobLabSectionByManyJobID(jobIds);
        }

        /// <summary>
        /// Process Gets a List Of JobLabSectionAnalysis with a list of job ids.
        /// </summary>
        public List<JobLabSectionAnalysis> GetLabSectionAnalysisByManyJobID(List<long> jobIds)
        {
            // This reads through the analysis repository rather than the section repository.
            return repositoryAnalysis.GetManyJobLabSectionAnalysisByManyJobID(jobIds);
        }

        public List<JobLabSection> GetAll()
        {
            return repository.GetAllFromJobLabSection();
        }
        

        /// <summary>
        /// Process Inserts the specified JobLabSectionell.
        /// </summary>
        /// <param name="domainObject">The JobLabSection domain object.</param>
        public JobLabSection InsertOne(JobLabSection domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Process Inserts the many JobLabSectionells.
        /// </summary>
        /// <param name="domainObject">The JobLabSection domain objects.</param>
        public List<JobLabSection> InsertMany(List<JobLabSection> domainObject)
        {
            // A null transaction makes each insert run on its own.
            return InsertMany(domainObject, null);
        }

        /// <summary>
        /// Process Inserts the many JobLabSectionells.
        /// </summary>
        /// <param name="domainObject">The JobLabSection domain objects.</param>
        public List<JobLabSection> InsertMany(List<JobLabSection> domainObject, DbTransaction dbTransaction)
        {
            List<JobLabSection> results = new List<JobLabSection>();

            // With a transaction, the whole batch can be rolled back together by the caller;
            // without one, a failure leaves the earlier items inserted.
            foreach (JobLabSection jobLabSection in domainObject)
            {
                repository.Add(jobLabSection, dbTransaction);
                results.Add(jobLabSection);
            }

            return results;
        }

        /// <summary>
        /// Process Updates the specified JobLabSectionell.
        /// </summary>
        /// <param name="domainObject">The JobLabSection domain object.</param>
        public void UpdateOne(JobLabSection domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Process Updates the many JobLabSectionells.
        /// </summary>
        /// <param name="domainObject">The JobLabSection domain objects.</param>
        public void UpdateMany(List<JobLabSection> domainObject)
        {
            // Passing null means the saves do not share one transaction.
            UpdateMany(domainObject, null);
        }

        /// <summary>
        /// Process Updates the many JobLabSectionells.
        /// </summary>
        /// <param name="domainObject">The JobLabSection domain objects.</param>
        public void UpdateMany(List<JobLabSection> domainObject, DbTransaction dbTransaction)
        {
            foreach (JobLabSection jobLabSection in domainObject)
            {
                repository.Save(jobLabSection, dbTransaction);
            }
        }

        
        /// <summary>
        /// Process Deletes the specified JobLabSectionell.
        /// </summary>
        /// <param name="domainObject">The JobLabSection domain object.</param>
        public void DeleteOne(JobLabSection domainObject)
        {
            repository.Remove(domainObject.JobLabSectionID);
        }

        public void DeleteByJobID(long jobID)
        {
            // This deletes by job key in a single repository call instead of per section.
            repository.RemoveByJobID(jobID);
        }
        

        /// <summary>
        /// Process Deletes the many JobLabSectionells.
        /// </summary>
        /// <param name="domainObject">The JobLabSection domain objects.</param>
        public void DeleteMany(List<JobLabSection> domainObject)
        {
            foreach (JobLabSection jobLabSection in domainObject)
            {
                repository.Remove(jobLabSection.JobLabSectionID);
            }
        }

        /// <summary>
        /// All removals use the caller's transaction, so committing or rolling it back covers the
        /// whole batch.
        /// </summary>
        public void DeleteMany(List<JobLabSection> domainObject, DbTransaction dbTransaction)
        {
            foreach (JobLabSection jobLabSection in domainObject)
            {
                repository.Remove(jobLabSection.JobLabSectionID, dbTransaction);
            }
        }

        /// <summary>
        /// Searching Method for JobLabSection.
        /// </summary>
        /// <param name="domainObject">the WCFSearchParameters object containing all of the search parameters</param>
        /// <returns>List of JobLabSection objects based on the search parameters</returns>
        public List<JobLabSection> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // The lists are indexed directly, so every one of SearchInts, SearchStrings,
            // SearchBigInts and SearchDates must be non-null and long enough (4, 1, 1 and 1
            // items), or this throws.
            int? jobID = domainObject.SearchInts[0];
            int? labSectionID = domainObject.SearchInts[1];
            int? recordStatus = domainObject.SearchInts[2];
            int? labSectionPrintOrder = domainObject.SearchInts[3];
            string jobNumber = domainObject.SearchStrings[0];
            long? jobLabSectionID = domainObject.SearchBigInts[0];
            DateTime? insertDateTime = domainObject.SearchDates[0];

            // The repository argument order differs from the slot order above: the section id and
            // the date come before the lab section, status and job number.
            return repository.GetJobLabSectionSearch(jobLabSectionID, jobID, insertDateTime,
                                                     labSectionID, recordStatus, jobNumber,
                                                     labSectionPrintOrder);
        }
    }
}
