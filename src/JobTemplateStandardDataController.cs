namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    /// <summary>
    /// Handles the transfer of JobTemplateStandard objects to and from the 
    /// underlying JobTemplateStandardRepository.
    /// </summary>
public class JobTemplateStandardDataController : IDALDataController<JobTemplateStandard>
{
        /// <summary>
        /// Shared by all controller instances and requests for the life of the application domain.
        /// </summary>
        private static JobTemplateStandardRepository repository;

        /// <summary>
        /// Runs once; if the repository constructor throws, this type cannot be used again in this
        /// application domain.
        /// </summary>
        static JobTemplateStandardDataController()
        {
           repository = new JobTemplateStandardRepository("Oblavan");
        }

		/// <summary>
        /// Gets a particular JobTemplateStandard object from the underlying database. 
        /// Utilises the embedded SQL query in the JobTemplateStandardRepository.
        /// </summary>
        /// <returns>A filled JobTemplateStandard object</returns>
        public JobTemplateStandard GetOne(int ID)
        {
            // A missing ID yields whatever the repository returns, unchanged.
            return repository.GetJobTemplateStandardByJobTemplateStandardID(ID);
        }

        /// <summary>
        /// gets many JobTemplateStandard objects based on the list of 
        /// JobTemplateStandardIDs
        /// </summary>
        public List<JobTemplateStandard> GetMany(List<int> ID)
        {
            // Null is rejected, an empty list is not.
            if (ID == null)
            {
                throw new Exception("You must supply an id for JobTemplateStandard.GetMany.");
            }
            List<JobTemplateStandard> entities = new List<JobTemplateStandard>();
            // One lookup per ID in input order; duplicates are kept.
            foreach (int d in ID)
            {
                entities.Add(repository.GetJobTemplateStandardByJobTemplateStandardID(d));
            }
            return entities;
        }
        
        /// <summary>
        /// Gets all JobTemplateStandard objects from the underlying database. 
        /// Utilises the embedded SQL query in the JobTemplateStandardRepository.
        /// </summary>
        /// <returns>A list of filled JobTemplateStandard objects</returns>
        public List<JobTemplateStandard> GetAll()
        {
            return repository.GetAllFromJobTemplateStandard();
        }

        /// <summary>
        /// Inserts a JobTemplateStandard, returning the domain object 
        /// updated with its new system assigned id.
        /// </summary>
        /// <param name="domainObject">The object that should be inserted to the database</param>
        /// <returns>The same object, with its new ID assigned</returns>
        public JobTemplateStandard InsertOne(JobTemplateStandard domainObject)
        {
            // Returns the same instance, so an ID set during Add reaches the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts many domain objects without retrieving any system assigned id
        /// </summary>
        /// <param name="domainObject">The list of objects to insert</param>
        /// <returns>The list of objects, with their identities filled in.</returns>
        public List<JobTemplateStandard> InsertMany(List<JobTemplateStandard> domainObject)
        {
            List<JobTemplateStandard> ls = new List<JobTemplateStandard>();
            // A failing Add stops the loop with earlier inserts already stored.
            foreach (JobTemplateStandard en in domainObject)
            {
                repository.Add(en);
                ls.Add(en);
            }
            return ls;
        }

        /// <summary>
        /// Updates a particular JobTemplateStandard object
        /// </summary>
        public void UpdateOne(JobTemplateStandard domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many JobTemplateStandard objects
        /// </summary>
        public void UpdateMany(List<JobTemplateStandard> domainObject)
        {
            // Not atomic; earlier saves remain if a later one fails.
            foreach (JobTemplateStandard en in domainObject)
            {
                repository.Save(en);
            }
        }

        /// <summary>
        /// Deletes a particular JobTemplateStandard object based on ID
        /// </summary>
        public void DeleteOne(JobTemplateStandard domainObject)
        {
            // Only the ID of the object is used.
            repository.Remove(domainObject.JobTemplateStandardID);
        }

        /// <summary>
        /// Deletes many JobTemplateStandard objects by their id's
        /// </summary>
        public void DeleteMany(List<JobTemplateStandard> domainObject)
        {
            // Earlier deletes are not undone if a later one throws.
            foreach (JobTemplateStandard d in domainObject)
            {
                repository.Remove(d.JobTemplateStandardID);
            }
        }
        
        /// <summary>
        /// Simply searches a text field and returns the results as a list of JobTemplateStandard
        /// </summary>
        public List<JobTemplateStandard> Search(WCFSearchParameter domainObject)
		{
            // Needs at least 7 SearchInts and 2 SearchStrings; SearchInts[3] is the operator for
            // SearchStrings[0].
            return repository.GetJobTemplateStandardSearch
                (domainObject.SearchInts[0], domainObject.SearchInts[1]
				, domainObject.SearchInts[2], SearchHelper.StringOp(domainObject.SearchInts[3], 
                domainObject.SearchStrings[0]), domainObject.SearchInts[4], domainObject.SearchInts[5]
				, domainObject.SearchInts[6], domainObject.SearchStrings[1]);
        }
}
}
