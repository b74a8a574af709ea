/*
 * Holds only an integer key that defaults to zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubmissionEmail
    {
        public int SubmissionEmailID { get; set; }
    }
}
