using System.Collections.Generic;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// JobWorkSheetMessage Data Controller.
    /// </summary>
    public class JobWorkSheetMessageDataController : IDALDataController<JobWorksheetMessage>
    {
        /// <summary>
        /// This repository is shared by every instance of the controller, since the field is
        /// static.
        /// </summary>
        private static JobWorksheetMessageRepository repository;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static JobWorkSheetMessageDataController()
        {
            // This runs once per AppDomain; a failure here makes every later use of the type throw
            // TypeInitializationException.
            repository = new JobWorksheetMessageRepository("Oblavan");
        }


        /// <summary>
        /// Process Gets a JobWorkSheetMessageell with a JobWorkSheetMessageID
        /// </summary>
        /// <param name="iD">The JobWorkSheetMessageID to checkout.</param>
        public BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage GetOne(int iD)
        {
            return repository.GetJobWorksheetMessageByJobWorksheetMessageID(iD);
        }
        /// <summary>
        /// noteID is nullable and goes straight to the repository, which decides what a null note
        /// id matches.
        /// </summary>
        public List<JobWorksheetMessage> GetJobWorksheetMessageByJobIDAndByNoteID(int jobID, int? noteID)
        {
            return repository.GetJobWorksheetMessageByJobIDAndByNoteID(jobID, noteID);
        }


        /// <summary>
        /// Process Gets Many JobWorkSheetMessageells with a list of JobWorkSheetMessageIDs
        /// </summary>
        /// <param name="iD">The JobWorkSheetMessageID's to checkout.</param>
        public List<JobWorksheetMessage> GetMany(List<int> iD)
        {
            if(iD == null)
            {
                // A null list throws, while an empty list just gives an empty result.
                throw new Exception("You must supply an id forJobWorkSheetMessages.GetMany.");
            }

            List<JobWorksheetMessage> results = new List<JobWorksheetMessage>(); 
            // Each id is a separate lookup; order and duplicates in the input carry over to the
            // result.
            foreach (int id in iD)
            {
                results.Add(repository.GetJobWorksheetMessageByJobWorksheetMessageID(id));
            }

            return results;
        }

        /// <summary>
        /// Process Gets all JobWorkSheetMessageells.
        /// </summary>
        public List<JobWorksheetMessage> GetAll()
        {
            return repository.GetAllFromJobWorksheetMessage();
        }
        

        /// <summary>
        /// Process Inserts the specified JobWorkSheetMessageell.
        /// </summary>
        /// <param name="domainObject">The JobWorkSheetMessage domain object.</param>
        public BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage InsertOne(BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage domainObject)
        {
            // The caller's own object is returned, so changes made by Add show through this
            // reference.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Process Inserts the many JobWorkSheetMessageells.
        /// </summary>
        /// <param name="domainObject">The JobWorkSheetMessage domain objects.</param>
        public List<BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage> domainObject)
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage> results = new List<BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage>();

            // Each Add is separate, with no transaction, so a failure leaves the earlier inserts
            // in place.
            foreach(BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage JobWorkSheetMessage in domainObject)
            {
                repository.Add(JobWorkSheetMessage);
                results.Add(JobWorkSheetMessage);
            }

            return results;
        }

        /// <summary>
        /// Process Updates the specified JobWorkSheetMessageell.
        /// </summary>
        /// <param name="domainObject">The JobWorkSheetMessage domain object.</param>
        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Process Updates the many JobWorkSheetMessageells.
        /// </summary>
        /// <param name="domainObject">The JobWorkSheetMessage domain objects.</param>
        public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage> domainObject)
        {
            // Each item is saved in its own call; if one save fails, the later items are not
            // saved.
            foreach(BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage JobWorkSheetMessage in domainObject)
            {
                repository.Save(JobWorkSheetMessage);
            }
        }

        
        /// <summary>
        /// Process Deletes the specified JobWorkSheetMessageell.
        /// </summary>
        /// <param name="domainObject">The JobWorkSheetMessage domain object.</param>
        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage domainObject)
        {
            // Only the ID is used to delete, so the rest of the object is ignored.
            repository.Remove(domainObject.JobWorksheetMessageID);
        }
        

        /// <summary>
        /// Process Deletes the many JobWorkSheetMessageells.
        /// </summary>
        /// <param name="domainObject">The JobWorkSheetMessage domain objects.</param>
        public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.JobWorksheetMessage jobWorkSheetMessage in domainObject)
            {
                repository.Remove(jobWorkSheetMessage.JobWorksheetMessageID);
            }
        }
    }
}
