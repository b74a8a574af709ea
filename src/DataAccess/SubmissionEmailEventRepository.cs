/*
 * Reads SubmissionEmailEvent records through the generic Repository base, keyed on
 * SubmissionEmailEventID. Callers can list every row, fetch one row by key, run a field search, or
 * list the events tied to one submission email id.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SubmissionEmailEventRepository : Repository<SubmissionEmailEvent>
    {
        public SubmissionEmailEventRepository(string databaseName) : base(databaseName, "SubmissionEmailEventID")
        {
        }

        public List<SubmissionEmailEvent> GetAllFromSubmissionEmailEvent()
        {
            return GetAll();
        }

        public SubmissionEmailEvent GetSubmissionEmailEventBySubmissionEmailEventID(int submissionEmailEventID)
        {
            return GetOne(submissionEmailEventID);
        }

        /// <summary>
        /// eventDescription, eventError, eventSuccessful, submissionEmailEventTypeID, createdBy, lastUpdatedBy, actionRequired name no column of SubmissionEmailEvent, so they filter nothing.
        /// </summary>
        public List<SubmissionEmailEvent> GetSubmissionEmailEventSearch(int? submissionEmailID, string eventDescription, string eventError, bool? eventSuccessful, int? submissionEmailEventTypeID, int? createdBy, int? lastUpdatedBy, string actionRequired)
        {
            // Each anonymous member is named after its parameter, so renaming a parameter changes
            // the field name that Search sees.
            return Search(new { submissionEmailID, eventDescription, eventError, eventSuccessful, submissionEmailEventTypeID, createdBy, lastUpdatedBy, actionRequired });
        }

        public List<SubmissionEmailEvent> SearchBySubmissionEmailID(int submissionEmailID)
        {
            // The filter holds only the non-nullable submissionEmailID, so a value is always sent,
            // unlike the optional arguments of the search above.
            return GetManyWhere(new { submissionEmailID });
        }
    }
}
