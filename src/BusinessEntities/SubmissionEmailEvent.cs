/*
 * Event key and nullable SubmissionEmailID; no further fields or logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubmissionEmailEvent
    {
        public int SubmissionEmailEventID { get; set; }
        public int? SubmissionEmailID { get; set; }
    }
}
