using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The Job Master Data Controller
    /// </summary>
    public class JobMasterDataController : IDALDataBigIntController<JobMaster>
    {
        /// <summary>
        /// The repository to be used by the data controller
        /// </summary>
        private static JobMasterRepository repository;

        /// <summary>
        /// The coal repository to be used by the data controller
        /// </summary>
        private static JobCoalRepository coalRepository;


        /// <summary>
        /// Initializes static members of the JobMasterDataController class.
        /// This static constructor assigns the repository to the class
        /// </summary>
        static JobMasterDataController()
        {
            // Load the repositories
            repository = new JobMasterRepository("Oblavan");
            // Both repositories are static and shared by every controller instance.
            coalRepository = new JobCoalRepository("Oblavan");
        }

        /// <summary>
        /// Get One of these objects from the database by its id
        /// </summary>
        /// <param name="iD">
        /// The id number of the object
        /// </param>
        /// <returns>
        /// A JobMaster
        /// </returns>
        public JobMaster GetOne(long iD)
        {
            return repository.GetJobMasterByJobMasterID(iD);
        }

        /// <summary>
        /// Gets a list of job master 
        /// </summary>
        /// <param name="iD">id</param>
        /// <returns>JobMaster </returns>
        public List<JobMaster> GetMany(List<long> iD)
        {
            // A null list throws, but an empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobMaster.GetMany.");
            }

            // Create a new list
            List<JobMaster> returnJobMasters = new List<JobMaster>();

            // Loop through the list and add the JobMaster to the list to return
            foreach (long i in iD)
            {
                // One repository call per id, results in input order. A repeated id is fetched and
                // returned twice.
                returnJobMasters.Add(repository.GetJobMasterByJobMasterID(i));
            }

            // Return the list
            return returnJobMasters;
        }

        /// <summary>
        /// Gets the JobMaster Domain Object from the repository and sends it through to the business logic layer
        /// </summary>
        /// <returns>A list of JobMaster</returns>
        public List<JobMaster> GetAll()
        {
            // Returns the list from the repository
            return repository.GetAllFromJobMaster();
        }

        /// <summary>
        /// Add the JobMaster Domain Object to the repository
        /// </summary>
        /// <param name="domainObject">The JobMaster Domain Object to add to the repository</param>
        /// <returns>The JobMaster object with the primary key</returns>
        public JobMaster InsertOne(JobMaster domainObject)
        {
            // The same instance passed in is returned. Any key it carries afterwards comes from
            // repository.Add.
            repository.Add(domainObject);

            // Return the item
            return domainObject;
        }

        /// <summary>
        /// Inserts many objects into the database
        /// </summary>
        /// <param name="domainObject">Objects to insert</param>
        /// <returns>The list of objects after being inserted</returns>
        public List<JobMaster> InsertMany(List<JobMaster> domainObject)
        {
            // The list of domain objects
            List<JobMaster> returnList = new List<JobMaster>();

            // Loop through, add each object to the repository and to the list
            foreach (JobMaster jM in domainObject)
            {
                // Each object is added on its own, so a failure partway leaves earlier ones
                // already added. A null list throws at the foreach.
                repository.Add(jM);

                // The returned list holds the same instances, in input order.
                returnList.Add(jM);
            }

            // Return the list
            return returnList;
        }
        
        /// <summary>
        /// Update the JobMaster Domain Object to the repository
        /// </summary>
        /// <param name="domainObject">The JobMaster Domain Object to save to the repository</param>
        public void UpdateOne(JobMaster domainObject)
        {
            repository.Save(domainObject);
        }
        
        /// <summary>
        /// Updates many objects within the database
        /// </summary>
        /// <param name="domainObject">The domain objects to be updated</param>
        public void UpdateMany(List<JobMaster> domainObject)
        {
            // Loop through the update in teh database
            foreach (JobMaster jM in domainObject)
            {
                // Each object is saved on its own, so a failure leaves earlier saves in place.
                repository.Save(jM);
            }
        }

        /// <summary>
        /// Delete the JobMaster Domain Object to the repository
        /// </summary>
        /// <param name="domainObject">The JobMaster Domain Object to delete to the repository</param>
        public void DeleteOne(JobMaster domainObject)
        {
            // Only JobMasterID is used, so the rest of the object's state does not matter for the
            // delete.
            repository.Remove(domainObject.JobMasterID);
        }

        /// <summary>
        /// Delete many job master objects
        /// </summary>
        /// <param name="domainObject">Domain objects</param>
        public void DeleteMany(List<JobMaster> domainObject)
        {
            // Remove them from a list
            foreach (JobMaster jM in domainObject)
            {
                // Removal runs one id at a time. A failure stops the loop after the earlier
                // removals have run.
                repository.Remove(jM.JobMasterID);
            }
        }
        
        /// <summary>
        /// A method to search the database for job masters
        /// </summary>
        /// <param name="domainObject">The search parameters</param>
        /// <returns>A list of domain objects</returns>
        public List<JobMaster> Search(WCFSearchParameter domainObject)
        {
            // Convert the ints passed
            int? sampID = domainObject.SearchInts[0];
            // SearchInts must hold at least seven entries in this fixed order, or indexing throws
            // before any search runs.
            int? compID = domainObject.SearchInts[1];
            int? sampTypeID = domainObject.SearchInts[2];
            int? ownerCliID = domainObject.SearchInts[3];
            int? userID = domainObject.SearchInts[4];
            // Year and month are passed as separate nullable values, so either may be left unset.
            int? year = domainObject.SearchInts[5];
            int? month = domainObject.SearchInts[6];

            // Convert teh strings passed
            string certificate = domainObject.SearchStrings[0];
            // SearchStrings must hold at least four entries, and SearchBigInts at least one.
            string comment = domainObject.SearchStrings[1];
            string param = domainObject.SearchStrings[2];
            string sampleRef = domainObject.SearchStrings[3];

            // Convert teh bigints passed
            long? jobID = domainObject.SearchBigInts[0];

            // Create a new list
            List<JobMaster> returnJobMaster = new List<JobMaster>();

            // Only the exact, case-sensitive string "JobCoal" selects the coal search. Null or any
            // other value falls through to the job master search.
            if (param == "JobCoal")
            {
                // Coal search takes a leading null and also receives the user/comment pair.
                // Owner/certificate and user/comment are each merged by SearchHelper.StringOp into
                // one argument, so both halves of a pair travel together.
                foreach (JobCoal jC in coalRepository.GetJobCoalSearch(null, jobID, SearchHelper.StringOp(ownerCliID, certificate), sampID, compID, sampTypeID, SearchHelper.StringOp(userID, comment), year, month, sampleRef))
                {
                    // Each coal result is cast to JobMaster so callers get one list type whichever
                    // repository answered.
                    returnJobMaster.Add(jC);
                }
            }
            else
            {
                // This branch never uses userID or comment, so those search fields have no effect
                // unless "JobCoal" is requested.
                foreach (JobMaster jm in repository.GetJobMasterSearch(jobID, SearchHelper.StringOp(ownerCliID, certificate), sampID, compID, sampTypeID, year, month, sampleRef))
                {
                    returnJobMaster.Add(jm);
                }
            }

            // Return the list
            return returnJobMaster;
        }
    }
}
