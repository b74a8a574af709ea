/*
 * Reads SubmissionEmail records through the generic Repository base, keyed on SubmissionEmailID.
 * Every method here passes its arguments straight through to a base-class call.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SubmissionEmailRepository : Repository<SubmissionEmail>
    {
        /// <summary>
        /// The second argument names the key column that the base class matches for this entity.
        /// </summary>
        public SubmissionEmailRepository(string databaseName) : base(databaseName, "SubmissionEmailID")
        {
        }

        public List<SubmissionEmail> GetAllFromSubmissionEmail()
        {
            return GetAll();
        }

        public SubmissionEmail GetSubmissionEmailBySubmissionEmailID(int submissionEmailID)
        {
            return GetOne(submissionEmailID);
        }

        /// <summary>
        /// from, to, cc, replyTo, senderName, submissionID, personID, submissionEmailTypeID, submissionEmailStatusTypeID, sendDate, createdOn, contactID, attachmentCount, subject name no column of SubmissionEmail, so they filter nothing.
        /// </summary>
        public List<SubmissionEmail> GetSubmissionEmailSearch(int? submissionEmailID, string from, string to, string cc, string replyTo, string senderName, int? submissionID, int? personID, int? submissionEmailTypeID, int? submissionEmailStatusTypeID, DateTime? sendDate, DateTime? createdOn, int? contactID, int? attachmentCount, string subject)
        {
            // from and to are valid identifiers here, and they become anonymous members with those
            // exact names; the member order follows the signature.
            return Search(new { submissionEmailID, from, to, cc, replyTo, senderName, submissionID, personID, submissionEmailTypeID, submissionEmailStatusTypeID, sendDate, createdOn, contactID, attachmentCount, subject });
        }
    }
}
