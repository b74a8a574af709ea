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
    /// Handles the transfer of JobTemplateSampleConfiguration objects to and from the 
    /// underlying JobTemplateSampleConfigurationRepository.
    /// </summary>
public class JobTemplateSampleConfigurationDataController : IDALDataController<JobTemplateSampleConfiguration>
{
        /// <summary>
        /// One repository instance is shared by all controller instances and requests.
        /// </summary>
        private static JobTemplateSampleConfigurationRepository repository;

        /// <summary>
        /// Runs once per application domain; a failure here makes every later use of this type
        /// throw TypeInitializationException.
        /// </summary>
        static JobTemplateSampleConfigurationDataController()
        {
           repository = new JobTemplateSampleConfigurationRepository("Oblavan");
        }

		/// <summary>
        /// Gets a particular JobTemplateSampleConfiguration object from the underlying database. 
        /// Utilises the embedded SQL query in the JobTemplateSampleConfigurationRepository.
        /// </summary>
        /// <returns>A filled JobTemplateSampleConfiguration object</returns>
        public JobTemplateSampleConfiguration GetOne(int ID)
        {
            return repository.GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationID(ID);
        }

        /// <summary>
        /// gets many JobTemplateSampleConfiguration objects based on the list of 
        /// JobTemplateSampleConfigurationIDs
        /// </summary>
        public List<JobTemplateSampleConfiguration> GetMany(List<int> ID)
        {
            // Only null is rejected; an empty list gives an empty result.
            if (ID == null)
            {
                throw new Exception("You must supply an id for JobTemplateSampleConfiguration.GetMany.");
            }
            List<JobTemplateSampleConfiguration> entities = new List<JobTemplateSampleConfiguration>();
            // Results follow the input order, one lookup per ID, duplicates included.
            foreach (int d in ID)
            {
                entities.Add(repository.GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationID(d));
            }
            return entities;
        }
        
        /// <summary>
        /// Gets all JobTemplateSampleConfiguration objects from the underlying database. 
        /// Utilises the embedded SQL query in the JobTemplateSampleConfigurationRepository.
        /// </summary>
        /// <returns>A list of filled JobTemplateSampleConfiguration objects</returns>
        public List<JobTemplateSampleConfiguration> GetAll()
        {
            return repository.GetAllFromJobTemplateSampleConfiguration();
        }

        /// <summary>
        /// Inserts a JobTemplateSampleConfiguration, returning the domain object 
        /// updated with its new system assigned id.
        /// </summary>
        /// <param name="domainObject">The object that should be inserted to the database</param>
        /// <returns>The same object, with its new ID assigned</returns>
        public JobTemplateSampleConfiguration InsertOne(JobTemplateSampleConfiguration domainObject)
        {
            // The caller gets the very object passed in, carrying any ID the repository assigned
            // to it.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts many domain objects without retrieving any system assigned id
        /// </summary>
        /// <param name="domainObject">The list of objects to insert</param>
        /// <returns>The list of objects, with their identities filled in.</returns>
        public List<JobTemplateSampleConfiguration> InsertMany(List<JobTemplateSampleConfiguration> domainObject)
        {
            List<JobTemplateSampleConfiguration> ls = new List<JobTemplateSampleConfiguration>();
            // Each Add is its own call; a failure leaves earlier items inserted and returns
            // nothing.
            foreach (JobTemplateSampleConfiguration en in domainObject)
            {
                repository.Add(en);
                ls.Add(en);
            }
            return ls;
        }

        /// <summary>
        /// Updates a particular JobTemplateSampleConfiguration object
        /// </summary>
        public void UpdateOne(JobTemplateSampleConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many JobTemplateSampleConfiguration objects
        /// </summary>
        public void UpdateMany(List<JobTemplateSampleConfiguration> domainObject)
        {
            // Saves are not grouped, so a failure part way through leaves the earlier saves in
            // place.
            foreach (JobTemplateSampleConfiguration en in domainObject)
            {
                repository.Save(en);
            }
        }

        /// <summary>
        /// Deletes a particular JobTemplateSampleConfiguration object based on ID
        /// </summary>
        public void DeleteOne(JobTemplateSampleConfiguration domainObject)
        {
            // Deletes by ID alone; no other field is used.
            repository.Remove(domainObject.JobTemplateSampleConfigurationID);
        }

        /// <summary>
        /// Deletes many JobTemplateSampleConfiguration objects by their id's
        /// </summary>
        public void DeleteMany(List<JobTemplateSampleConfiguration> domainObject)
        {
            // Deletions already done stay done if a later one throws.
            foreach (JobTemplateSampleConfiguration d in domainObject)
            {
                repository.Remove(d.JobTemplateSampleConfigurationID);
            }
        }
        
        /// <summary>
        /// Simply searches a text field and returns the results as a list of JobTemplateSampleConfiguration
        /// </summary>
        public List<JobTemplateSampleConfiguration> Search(WCFSearchParameter domainObject)
		{
            // Needs at least 6 SearchInts and 2 SearchStrings. Only SearchStrings[0] goes through
            // StringOp, using SearchInts[3] as its operator; SearchStrings[1] is passed as it
            // stands.
            return repository.GetJobTemplateSampleConfigurationSearch
                (domainObject.SearchInts[0], domainObject.SearchInts[1]
				, domainObject.SearchInts[2], SearchHelper.StringOp(domainObject.SearchInts[3], 
                domainObject.SearchStrings[0]), domainObject.SearchInts[4], domainObject.SearchInts[5]
				, domainObject.SearchStrings[1]);
        }
}
}
