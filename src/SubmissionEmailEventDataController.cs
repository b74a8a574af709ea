/*
 * Handles int-keyed operations on submission email events through one static
 * SubmissionEmailEventRepository shared by every instance. List methods make one repository call
 * per element, in list order, with nothing here to undo earlier calls when a later one fails.
 * Events can be read by their own ID, by their parent submission email, or through Search, which
 * unpacks fixed slots of a parameter object and pairs two text filters with their operators via
 * SearchHelper.StringOp.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubmissionEmailEventDataController : IDALDataController<SubmissionEmailEvent>
    {
        /// <summary>
        /// Shared by all instances and threads; only the static constructor assigns it.
        /// </summary>
        static SubmissionEmailEventRepository repository;
        static SubmissionEmailEventDataController()
        {
            // Runs once before first use and builds the repository with the fixed name "Oblavan".
            repository = new SubmissionEmailEventRepository("Oblavan");
        }
        #region Get Methods

        public SubmissionEmailEvent GetOne(int iD)
        {

            return repository.GetSubmissionEmailEventBySubmissionEmailEventID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns empty. There is one lookup per ID, kept in
        /// input order.
        /// </summary>
        public List<SubmissionEmailEvent> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SubmissionEmailEvent.GetMany.");
            }
            List<SubmissionEmailEvent> submissionEmailEvents = new List<SubmissionEmailEvent>();
            foreach (int i in iD)
            {
                submissionEmailEvents.Add(repository.GetSubmissionEmailEventBySubmissionEmailEventID(i));
            }
            return submissionEmailEvents;

        }
        public List<SubmissionEmailEvent> GetAll()
        {
            return repository.GetAllFromSubmissionEmailEvent();
        }
        #endregion
        #region One Methods

        /// <summary>
        /// Returns the instance that was passed in, with whatever state Add leaves on it.
        /// </summary>
        public SubmissionEmailEvent InsertOne(SubmissionEmailEvent domainObject)
        {

            repository.Add(domainObject);

            return domainObject;
        }
        #endregion
        #region Many Methods

        /// <summary>
        /// Adds and collects in list order. If an Add throws, the earlier items remain added and no
        /// list is returned.
        /// </summary>
        public List<SubmissionEmailEvent> InsertMany(List<SubmissionEmailEvent> domainObject)
        {
            List<SubmissionEmailEvent> submissionEmailEvents = new List<SubmissionEmailEvent>();
            foreach (SubmissionEmailEvent s in domainObject)
            {
                repository.Add(s);
                submissionEmailEvents.Add(s);
            }

            return submissionEmailEvents;
        }
        #endregion
        #region Update Methods

        public void UpdateOne(SubmissionEmailEvent domainObject)
        {

            repository.Save(domainObject);
        }

        public void UpdateMany(List<SubmissionEmailEvent> domainObject)
        {
            foreach (SubmissionEmailEvent s in domainObject)
            {
                repository.Save(s);
            }
        }
        #endregion
        #region Delete Methods

        /// <summary>
        /// Removal uses only the event ID. DeleteMany repeats this per item in list order.
        /// </summary>
        public void DeleteOne(SubmissionEmailEvent domainObject)
        {

            repository.Remove(domainObject.SubmissionEmailEventID);
        }

        public void DeleteMany(List<SubmissionEmailEvent> domainObject)
        {
            foreach (SubmissionEmailEvent s in domainObject)
            {
                repository.Remove(s.SubmissionEmailEventID);
            }
        }
        #endregion

        /// <summary>
        /// Direct lookup by a single submission email ID, without the positional unpacking that
        /// Search needs.
        /// </summary>
        public List<SubmissionEmailEvent> SearchBySubmissionEmailID(int submissionEmailId)
        {
            return repository.SearchBySubmissionEmailID(submissionEmailId);
        }


        #region Search Methods
        public List<SubmissionEmailEvent> Search(WCFSearchParameter domainObject)
        {
            //Read in the objects
            bool? eventSuccessful = (bool?)domainObject.SearchObjects[0];
            // SearchObjects slot 0, read just above, must hold a boxed bool or null; any other
            // boxed type throws InvalidCastException. SearchInts needs six slots and SearchStrings
            // three.
            int? submissionEmailID = domainObject.SearchInts[0];
            int? submissionEmailEventTypeID = domainObject.SearchInts[1];
            int? eventDescriptionSearchOp = domainObject.SearchInts[2];
            int? eventErrorSearchOp = domainObject.SearchInts[3];
            int? createdBy = domainObject.SearchInts[4];
            int? lastUpdatedBy = domainObject.SearchInts[5];
            string eventDescription = domainObject.SearchStrings[0];
            string eventError = domainObject.SearchStrings[1];
            string actionRequired = domainObject.SearchStrings[2];

           // The description and error texts go through StringOp with their operators, while
           // actionRequired and eventSuccessful are passed as read.
           return repository.GetSubmissionEmailEventSearch(submissionEmailID, SearchHelper.StringOp(eventDescriptionSearchOp, eventDescription), SearchHelper.StringOp(eventErrorSearchOp, eventError), eventSuccessful, submissionEmailEventTypeID, createdBy, lastUpdatedBy, actionRequired);

          
        }
        #endregion
    }
}
