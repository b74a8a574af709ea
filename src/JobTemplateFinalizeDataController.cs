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
    /// Handles the transfer of JobTemplateFinalize objects to and from the 
    /// underlying JobTemplateFinalizeRepository.
    /// </summary>
public class JobTemplateFinalizeDataController : IDALDataController<JobTemplateFinalize>
{
        /// <summary>
        /// One repository instance is shared by every controller instance and every request, so it
        /// must stay usable across threads.
        /// </summary>
        private static JobTemplateFinalizeRepository repository;

        /// <summary>
        /// The static constructor runs once per application domain, before the first use of the
        /// class; if the repository constructor throws, every later use of this type fails with a
        /// TypeInitializationException.
        /// </summary>
        static JobTemplateFinalizeDataController()
        {
           repository = new JobTemplateFinalizeRepository("Oblavan");
        }

		/// <summary>
        /// Gets a particular JobTemplateFinalize object from the underlying database. 
        /// Utilises the embedded SQL query in the JobTemplateFinalizeRepository.
        /// </summary>
        /// <returns>A filled JobTemplateFinalize object</returns>
        public JobTemplateFinalize GetOne(int ID)
        {
            // Whatever the repository returns for an ID that is not found is passed straight back
            // to the caller.
            return repository.GetJobTemplateFinalizeByJobTemplateFinalizeID(ID);
        }

        /// <summary>
        /// gets many JobTemplateFinalize objects based on the list of 
        /// JobTemplateFinalizeIDs
        /// </summary>
        public List<JobTemplateFinalize> GetMany(List<int> ID)
        {
            // Only a null list is rejected; an empty list returns an empty result without touching
            // the repository.
            if (ID == null)
            {
                throw new Exception("You must supply an id for JobTemplateFinalize.GetMany.");
            }
            List<JobTemplateFinalize> entities = new List<JobTemplateFinalize>();
            // One repository call per ID, in list order, so duplicate IDs give duplicate entries
            // and the result index matches the input index.
            foreach (int d in ID)
            {
                entities.Add(repository.GetJobTemplateFinalizeByJobTemplateFinalizeID(d));
            }
            return entities;
        }
        
        /// <summary>
        /// Gets all JobTemplateFinalize objects from the underlying database. 
        /// Utilises the embedded SQL query in the JobTemplateFinalizeRepository.
        /// </summary>
        /// <returns>A list of filled JobTemplateFinalize objects</returns>
        public List<JobTemplateFinalize> GetAll()
        {
            return repository.GetAllFromJobTemplateFinalize();
        }

        /// <summary>
        /// Inserts a JobTemplateFinalize, returning the domain object 
        /// updated with its new system assigned id.
        /// </summary>
        /// <param name="domainObject">The object that should be inserted to the database</param>
        /// <returns>The same object, with its new ID assigned</returns>
        public JobTemplateFinalize InsertOne(JobTemplateFinalize domainObject)
        {
            // The same object is returned, so any ID the repository writes onto it during Add is
            // visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts many domain objects without retrieving any system assigned id
        /// </summary>
        /// <param name="domainObject">The list of objects to insert</param>
        /// <returns>The list of objects, with their identities filled in.</returns>
        public List<JobTemplateFinalize> InsertMany(List<JobTemplateFinalize> domainObject)
        {
            List<JobTemplateFinalize> ls = new List<JobTemplateFinalize>();
            // Inserts are independent calls; if one fails, the earlier ones are already stored and
            // the exception escapes without returning the partial list.
            foreach (JobTemplateFinalize en in domainObject)
            {
                repository.Add(en);
                ls.Add(en);
            }
            return ls;
        }

        /// <summary>
        /// Updates a particular JobTemplateFinalize object
        /// </summary>
        public void UpdateOne(JobTemplateFinalize domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many JobTemplateFinalize objects
        /// </summary>
        public void UpdateMany(List<JobTemplateFinalize> domainObject)
        {
            // Each save is separate, so a failure part way leaves earlier objects saved and later
            // ones untouched.
            foreach (JobTemplateFinalize en in domainObject)
            {
                repository.Save(en);
            }
        }

        /// <summary>
        /// Deletes a particular JobTemplateFinalize object based on ID
        /// </summary>
        public void DeleteOne(JobTemplateFinalize domainObject)
        {
            // Only the ID is read from the object; its other fields play no part in the delete.
            repository.Remove(domainObject.JobTemplateFinalizeID);
        }

        /// <summary>
        /// Deletes many JobTemplateFinalize objects by their id's
        /// </summary>
        public void DeleteMany(List<JobTemplateFinalize> domainObject)
        {
            // A null list throws here; deletions before a failing item stay done.
            foreach (JobTemplateFinalize d in domainObject)
            {
                repository.Remove(d.JobTemplateFinalizeID);
            }
        }
        
        /// <summary>
        /// Simply searches a text field and returns the results as a list of JobTemplateFinalize
        /// </summary>
        public List<JobTemplateFinalize> Search(WCFSearchParameter domainObject)
		{
            // SearchInts must hold at least 7 items and SearchStrings at least 3, otherwise an
            // index exception is thrown. SearchInts[3] and [4] select the string operator applied
            // to SearchStrings[0] and [1] respectively.
            return repository.GetJobTemplateFinalizeSearch
                (domainObject.SearchInts[0], domainObject.SearchInts[1]
				, domainObject.SearchInts[2], SearchHelper.StringOp(domainObject.SearchInts[3], 
                domainObject.SearchStrings[0]), SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[1])
				, domainObject.SearchInts[5], domainObject.SearchInts[6], domainObject.SearchStrings[2]);
        }
}
}
