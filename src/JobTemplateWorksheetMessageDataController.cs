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
    /// Handles the transfer of JobTemplateWorksheetMessage objects to and from the 
    /// underlying JobTemplateWorksheetMessageRepository.
    /// </summary>
public class JobTemplateWorksheetMessageDataController : IDALDataController<JobTemplateWorksheetMessage>
{
        /// <summary>
        /// A single repository serves every controller instance and request.
        /// </summary>
        private static JobTemplateWorksheetMessageRepository repository;

        /// <summary>
        /// Runs once per application domain; a failure here makes this type unusable from then on.
        /// </summary>
        static JobTemplateWorksheetMessageDataController()
        {
           repository = new JobTemplateWorksheetMessageRepository("Oblavan");
        }

		/// <summary>
        /// Gets a particular JobTemplateWorksheetMessage object from the underlying database. 
        /// Utilises the embedded SQL query in the JobTemplateWorksheetMessageRepository.
        /// </summary>
        /// <returns>A filled JobTemplateWorksheetMessage object</returns>
        public JobTemplateWorksheetMessage GetOne(int ID)
        {
            // The repository result is returned as is, including for an ID that does not exist.
            return repository.GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageID(ID);
        }

        /// <summary>
        /// gets many JobTemplateWorksheetMessage objects based on the list of 
        /// JobTemplateWorksheetMessageIDs
        /// </summary>
        public List<JobTemplateWorksheetMessage> GetMany(List<int> ID)
        {
            // Null throws; an empty list returns an empty result.
            if (ID == null)
            {
                throw new Exception("You must supply an id for JobTemplateWorksheetMessage.GetMany.");
            }
            List<JobTemplateWorksheetMessage> entities = new List<JobTemplateWorksheetMessage>();
            // Output order follows the input IDs, with duplicates repeated.
            foreach (int d in ID)
            {
                entities.Add(repository.GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageID(d));
            }
            return entities;
        }
        
        /// <summary>
        /// Gets all JobTemplateWorksheetMessage objects from the underlying database. 
        /// Utilises the embedded SQL query in the JobTemplateWorksheetMessageRepository.
        /// </summary>
        /// <returns>A list of filled JobTemplateWorksheetMessage objects</returns>
        public List<JobTemplateWorksheetMessage> GetAll()
        {
            return repository.GetAllFromJobTemplateWorksheetMessage();
        }

        /// <summary>
        /// Inserts a JobTemplateWorksheetMessage, returning the domain object 
        /// updated with its new system assigned id.
        /// </summary>
        /// <param name="domainObject">The object that should be inserted to the database</param>
        /// <returns>The same object, with its new ID assigned</returns>
        public JobTemplateWorksheetMessage InsertOne(JobTemplateWorksheetMessage domainObject)
        {
            // The caller's object is returned, with any ID that Add set on it.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts many domain objects without retrieving any system assigned id
        /// </summary>
        /// <param name="domainObject">The list of objects to insert</param>
        /// <returns>The list of objects, with their identities filled in.</returns>
        public List<JobTemplateWorksheetMessage> InsertMany(List<JobTemplateWorksheetMessage> domainObject)
        {
            List<JobTemplateWorksheetMessage> ls = new List<JobTemplateWorksheetMessage>();
            // Inserts are not grouped; if one throws, the earlier ones remain stored.
            foreach (JobTemplateWorksheetMessage en in domainObject)
            {
                repository.Add(en);
                ls.Add(en);
            }
            return ls;
        }

        /// <summary>
        /// Updates a particular JobTemplateWorksheetMessage object
        /// </summary>
        public void UpdateOne(JobTemplateWorksheetMessage domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many JobTemplateWorksheetMessage objects
        /// </summary>
        public void UpdateMany(List<JobTemplateWorksheetMessage> domainObject)
        {
            // Saves run one by one, so a failure leaves a partial update.
            foreach (JobTemplateWorksheetMessage en in domainObject)
            {
                repository.Save(en);
            }
        }

        /// <summary>
        /// Deletes a particular JobTemplateWorksheetMessage object based on ID
        /// </summary>
        public void DeleteOne(JobTemplateWorksheetMessage domainObject)
        {
            // Removal uses the ID only.
            repository.Remove(domainObject.JobTemplateWorksheetMessageID);
        }

        /// <summary>
        /// Deletes many JobTemplateWorksheetMessage objects by their id's
        /// </summary>
        public void DeleteMany(List<JobTemplateWorksheetMessage> domainObject)
        {
            // Deletes already made before a failure are kept.
            foreach (JobTemplateWorksheetMessage d in domainObject)
            {
                repository.Remove(d.JobTemplateWorksheetMessageID);
            }
        }
        
        /// <summary>
        /// Simply searches a text field and returns the results as a list of JobTemplateWorksheetMessage
        /// </summary>
        public List<JobTemplateWorksheetMessage> Search(WCFSearchParameter domainObject)
		{
            // Needs at least 7 SearchInts and 2 SearchStrings; SearchInts[3] selects the operator
            // applied to SearchStrings[0].
            return repository.GetJobTemplateWorksheetMessageSearch
                (domainObject.SearchInts[0], domainObject.SearchInts[1]
				, domainObject.SearchInts[2], SearchHelper.StringOp(domainObject.SearchInts[3], 
                domainObject.SearchStrings[0]), domainObject.SearchInts[4], domainObject.SearchInts[5]
				, domainObject.SearchInts[6], domainObject.SearchStrings[1]);
        }
}
}
