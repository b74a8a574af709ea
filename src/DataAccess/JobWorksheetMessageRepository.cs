/*
 * Reads JobWorksheetMessage records through the Repository base, keyed on JobWorksheetMessageID:
 * all rows, one row by key, or the rows of one job and note pair.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorksheetMessageRepository : Repository<JobWorksheetMessage>
    {
        public JobWorksheetMessageRepository(string databaseName) : base(databaseName, "JobWorksheetMessageID")
        {
        }

        public List<JobWorksheetMessage> GetAllFromJobWorksheetMessage()
        {
            return GetAll();
        }

        public JobWorksheetMessage GetJobWorksheetMessageByJobWorksheetMessageID(int jobWorksheetMessageID)
        {
            return GetOne(jobWorksheetMessageID);
        }
    

        /// <summary>
        /// The job's messages of the note; a null noteID matches the messages without a note.
        /// </summary>
        public List<JobWorksheetMessage> GetJobWorksheetMessageByJobIDAndByNoteID(int jobID, int? noteID)
        {
            // Both values go to GetManyWhere in one anonymous object, so a row must fit the job
            // and the note alike; for jobID 5 and noteID 3, only job 5's messages of note 3
            // qualify.
            return GetManyWhere(new { JobID = jobID, NoteID = noteID });
        }
}
}
