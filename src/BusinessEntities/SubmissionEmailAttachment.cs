/*
 * Own key plus a nullable SubmissionEmailID matching SubmissionEmail's int key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubmissionEmailAttachment
    {
        public int SubmissionEmailAttachmentID { get; set; }
        public int? SubmissionEmailID { get; set; }
    }
}
