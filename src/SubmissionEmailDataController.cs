/*
 * Handles int-keyed operations on submission emails through one static SubmissionEmailRepository
 * that every instance shares. Single-item methods forward one call each, and list methods loop
 * with one repository call per element, in order, with no batching or rollback. Search reads IDs,
 * operator codes, texts and dates from fixed slots of a parameter object, folds five of the texts
 * with their operators through SearchHelper.StringOp, and passes everything to one repository
 * search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubmissionEmailDataController : IDALDataController<SubmissionEmail>
    {
        /// <summary>
        /// Shared by all instances and threads; only the static constructor assigns it.
        /// </summary>
        static SubmissionEmailRepository repository;
        static SubmissionEmailDataController()
        {
            // Runs once before first use and builds the repository with the fixed name "Oblavan".
            repository = new SubmissionEmailRepository("Oblavan");
        }
        #region Get Methods

        public SubmissionEmail GetOne(int iD)
        {

            return repository.GetSubmissionEmailBySubmissionEmailID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns empty. Each ID is looked up separately in
        /// order, so a repeated ID gives a repeated entry.
        /// </summary>
        public List<SubmissionEmail> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SubmissionEmail.GetMany.");
            }
            List<SubmissionEmail> submissionEmails = new List<SubmissionEmail>();
            foreach (int i in iD)
            {
                submissionEmails.Add(repository.GetSubmissionEmailBySubmissionEmailID(i));
            }
            return submissionEmails;

        }
        public List<SubmissionEmail> GetAll()
        {
            return repository.GetAllFromSubmissionEmail();
        }
        #endregion
        #region One Methods

        /// <summary>
        /// Returns the same instance it was given, with whatever state Add leaves on it.
        /// </summary>
        public SubmissionEmail InsertOne(SubmissionEmail domainObject)
        {

            repository.Add(domainObject);

            return domainObject;
        }
        #endregion
        #region Many Methods

        /// <summary>
        /// Adds in list order. If an Add throws, the items before it stay added and no list is
        /// returned.
        /// </summary>
        public List<SubmissionEmail> InsertMany(List<SubmissionEmail> domainObject)
        {
            List<SubmissionEmail> submissionEmails = new List<SubmissionEmail>();
            foreach (SubmissionEmail s in domainObject)
            {
                repository.Add(s);
                submissionEmails.Add(s);
            }
            return submissionEmails;
        }
        #endregion
        #region Update Methods

        public void UpdateOne(SubmissionEmail domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves item by item, with no rollback if a later save throws.
        /// </summary>
        public void UpdateMany(List<SubmissionEmail> domainObject)
        {
            foreach (SubmissionEmail s in domainObject)
            {
                repository.Save(s);
            }
        }
        #endregion
        #region Delete Methods

        /// <summary>
        /// Removes by SubmissionEmailID only; the other properties are not read.
        /// </summary>
        public void DeleteOne(SubmissionEmail domainObject)
        {

            repository.Remove(domainObject.SubmissionEmailID);
        }

        public void DeleteMany(List<SubmissionEmail> domainObject)
        {
            foreach (SubmissionEmail s in domainObject)
            {
                repository.Remove(s.SubmissionEmailID);
            }
        }
        #endregion

        #region Search Methods
        public List<SubmissionEmail> Search(WCFSearchParameter domainObject)
        {
            //Read in the objects
            int? submissionEmailID = domainObject.SearchInts[0];
            // Slot layout: SearchInts 0 to 11 hold IDs, the five text operators at 5 to 9,
            // contactID and attachmentCount; SearchStrings 0 to 5 hold the texts; SearchDates 0
            // and 1 hold the send and created dates. Any collection with fewer slots throws here.
            int? submissionID = domainObject.SearchInts[1];
            int? personID = domainObject.SearchInts[2];
            int? submissionEmailTypeID = domainObject.SearchInts[3];
            int? submissionEmailStatusTypeID = domainObject.SearchInts[4];
            int? fromSearchOp = domainObject.SearchInts[5];
            int? toSearchOp = domainObject.SearchInts[6];
            int? ccSearchOp = domainObject.SearchInts[7];
            int? replyToSearchOp = domainObject.SearchInts[8];
            int? senderNameSearchOp = domainObject.SearchInts[9];
            int? contactID = domainObject.SearchInts[10];
            int? attachmentCount = domainObject.SearchInts[11];
            string from = domainObject.SearchStrings[0];
            string to = domainObject.SearchStrings[1];
            string cc = domainObject.SearchStrings[2];
            string replyTo = domainObject.SearchStrings[3];
            string senderName = domainObject.SearchStrings[4];
            string subject = domainObject.SearchStrings[5];
            DateTime? sendDate = domainObject.SearchDates[0];
            DateTime? createdOn = domainObject.SearchDates[1];

           // The from, to, cc, reply-to and sender name filters each go through StringOp with
           // their own operator. The subject and both dates are passed as read.
           return repository.GetSubmissionEmailSearch(submissionEmailID, SearchHelper.StringOp(fromSearchOp, from), SearchHelper.StringOp(toSearchOp, to), SearchHelper.StringOp(ccSearchOp, cc), SearchHelper.StringOp(replyToSearchOp, replyTo), SearchHelper.StringOp(senderNameSearchOp, senderName), submissionID, personID, submissionEmailTypeID, submissionEmailStatusTypeID, sendDate, createdOn, contactID, attachmentCount, subject);

          
        }
        #endregion
    }
}
