/*
 * Pairs a nullable long JobID with a nullable int NoteID, alongside its own int ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorksheetMessage
    {
        public long? JobID { get; set; }
        public int JobWorksheetMessageID { get; set; }
        public int? NoteID { get; set; }
    }
}
