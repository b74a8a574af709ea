/*
 * Provides typed reads of SubmissionEmailAttachment records by handing every call to the generic
 * Repository base class. The constructor tells the base class which key column to use. Callers can
 * fetch all rows, one row by key, a field-based search, or the attachments filtered by their
 * submission email id.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SubmissionEmailAttachmentRepository : Repository<SubmissionEmailAttachment>
    {
        /// <summary>
        /// The database name passes through unchanged, and the second argument names the key column
        /// that the base class uses for this entity.
        /// </summary>
        public SubmissionEmailAttachmentRepository(string databaseName) : base(databaseName, "SubmissionEmailAttachmentID")
        {
        }

        public List<SubmissionEmailAttachment> GetAllFromSubmissionEmailAttachment()
        {
            return GetAll();
        }

        public SubmissionEmailAttachment GetSubmissionEmailAttachmentBySubmissionEmailAttachmentID(int submissionEmailAttachmentID)
        {
            return GetOne(submissionEmailAttachmentID);
        }

        /// <summary>
        /// fileName, filePath, fileSize, standardOperationProcedureID, blobSize, containerName, flags, createdBy, lastUpdatedBy, actionRequired name no column of SubmissionEmailAttachment, so they filter nothing.
        /// </summary>
        public List<SubmissionEmailAttachment> GetSubmissionEmailAttachmentSearch(int? submissionEmailAttachmentID, string fileName, string filePath, int? fileSize, int? submissionEmailID, int? standardOperationProcedureID, long? blobSize, string containerName, int? flags, int? createdBy, int? lastUpdatedBy, string actionRequired)
        {
            // Anonymous-type members take their names from the parameters, so renaming a parameter
            // renames the field that Search receives.
            return Search(new { submissionEmailAttachmentID, fileName, filePath, fileSize, submissionEmailID, standardOperationProcedureID, blobSize, containerName, flags, createdBy, lastUpdatedBy, actionRequired });
        }

        public List<SubmissionEmailAttachment> GetSubmissionEmailAttachmentsBySubmissionEmailID(int submissionEmailID)
        {
            // submissionEmailID is the only member of the filter object; its name comes from the
            // parameter, so the parameter's spelling must match the field.
            return GetManyWhere(new { submissionEmailID });
        }
    }
}
