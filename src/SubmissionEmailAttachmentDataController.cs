/*
 * Routes int-keyed operations on submission email attachments to one static
 * SubmissionEmailAttachmentRepository shared by every instance. List methods make one repository
 * call per element, in order, with no rollback of their own. Besides lookup by its own ID, an
 * attachment can be fetched in bulk by its parent submission email. Search unpacks fixed slots of
 * a parameter object and pairs each text filter with its operator through SearchHelper.StringOp
 * before calling the repository.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubmissionEmailAttachmentDataController : IDALDataController<SubmissionEmailAttachment>
    {
        /// <summary>
        /// Shared by all instances and threads; only the static constructor assigns it.
        /// </summary>
        static SubmissionEmailAttachmentRepository repository;
        static SubmissionEmailAttachmentDataController()
        {
            // Runs once before first use and builds the repository with the fixed name "Oblavan".
            repository = new SubmissionEmailAttachmentRepository("Oblavan");
        }
        #region Get Methods

        public SubmissionEmailAttachment GetOne(int iD)
        {

            return repository.GetSubmissionEmailAttachmentBySubmissionEmailAttachmentID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns empty. There is one lookup per ID in input
        /// order, so the output mirrors the input, duplicates included.
        /// </summary>
        public List<SubmissionEmailAttachment> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SubmissionEmailAttachment.GetMany.");
            }
            List<SubmissionEmailAttachment> submissionEmailAttachments = new List<SubmissionEmailAttachment>();
            foreach (int i in iD)
            {
                submissionEmailAttachments.Add(repository.GetSubmissionEmailAttachmentBySubmissionEmailAttachmentID(i));
            }
            return submissionEmailAttachments;

        }

        /// <summary>
        /// Retrieves SubmissionEmailAttachments by submission email id
        /// </summary>
        public List<SubmissionEmailAttachment> GetSubmissionEmailAttachmentsBySubmissionEmailID(int submissionEmailAttachmentID)
        {
            // The argument is passed straight through as the submission email ID for the lookup,
            // with no check here.
            return repository.GetSubmissionEmailAttachmentsBySubmissionEmailID(submissionEmailAttachmentID);
        }

        public List<SubmissionEmailAttachment> GetAll()
        {
            return repository.GetAllFromSubmissionEmailAttachment();
        }
        #endregion
        #region One Methods

        /// <summary>
        /// Hands back the same instance after Add, so the caller sees any state Add leaves on it.
        /// </summary>
        public SubmissionEmailAttachment InsertOne(SubmissionEmailAttachment domainObject)
        {

            repository.Add(domainObject);

            return domainObject;
        }
        #endregion
        #region Many Methods

        /// <summary>
        /// Adds in list order and collects each item once its Add returns. If an Add throws, the
        /// earlier items remain added and no list is returned.
        /// </summary>
        public List<SubmissionEmailAttachment> InsertMany(List<SubmissionEmailAttachment> domainObject)
        {
            List<SubmissionEmailAttachment> submissionEmailAttachments = new List<SubmissionEmailAttachment>();
            foreach (SubmissionEmailAttachment s in domainObject)
            {
                repository.Add(s);
                submissionEmailAttachments.Add(s);
            }
            return submissionEmailAttachments;
        }
        #endregion
        #region Update Methods

        public void UpdateOne(SubmissionEmailAttachment domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// One Save per item in order. A failure part way leaves the earlier saves applied.
        /// </summary>
        public void UpdateMany(List<SubmissionEmailAttachment> domainObject)
        {
            foreach (SubmissionEmailAttachment s in domainObject)
            {
                repository.Save(s);
            }
        }
        #endregion
        #region Delete Methods

        /// <summary>
        /// Only the ID is used for removal. DeleteMany below does the same per item, in list order.
        /// </summary>
        public void DeleteOne(SubmissionEmailAttachment domainObject)
        {

            repository.Remove(domainObject.SubmissionEmailAttachmentID);
        }

        public void DeleteMany(List<SubmissionEmailAttachment> domainObject)
        {
            foreach (SubmissionEmailAttachment s in domainObject)
            {
                repository.Remove(s.SubmissionEmailAttachmentID);
            }
        }
        #endregion
        #region Extra Methods    
        /// <summary>
        /// Searches SubmissionEmailAttachments
        /// </summary>
        public List<SubmissionEmailAttachment> Search(WCFSearchParameter domainObject)
        {
            //Read in the objects
            int? submissionEmailAttachmentID = domainObject.SearchInts[0];
            // SearchInts needs ten slots: the IDs, file size and flags at 0 to 4, the three text
            // operators at 5 to 7, and the two user IDs at 8 and 9. SearchStrings needs four slots
            // and SearchBigInts one, or the indexing throws.
            int? fileSize = domainObject.SearchInts[1];
            int? submissionEmailID = domainObject.SearchInts[2];
            int? standardOperationProcedureID = domainObject.SearchInts[3];
            int? flags = domainObject.SearchInts[4];
            int? fileNameSearchOp = domainObject.SearchInts[5];
            int? filePathSearchOp = domainObject.SearchInts[6];
            int? containerNameSearchOp = domainObject.SearchInts[7];
            int? createdBy = domainObject.SearchInts[8];
            int? lastUpdatedBy = domainObject.SearchInts[9];
            string fileName = domainObject.SearchStrings[0];
            string filePath = domainObject.SearchStrings[1];
            string containerName = domainObject.SearchStrings[2];
            string actionRequired = domainObject.SearchStrings[3];
            long? blobSize = domainObject.SearchBigInts[0];


           // Each of the three text filters is combined with its operator code through
           // SearchHelper.StringOp and passed in that combined form. actionRequired goes through
           // as raw text with no operator.
           return repository.GetSubmissionEmailAttachmentSearch(submissionEmailAttachmentID, SearchHelper.StringOp(fileNameSearchOp, fileName), SearchHelper.StringOp(filePathSearchOp, filePath), fileSize, submissionEmailID, standardOperationProcedureID, blobSize, SearchHelper.StringOp(containerNameSearchOp, containerName), flags, createdBy, lastUpdatedBy, actionRequired);

          
        }
        #endregion
    }
}
