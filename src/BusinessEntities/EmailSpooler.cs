/*
 * Holds a spooler header: a long key plus BelongsTo and RecordID text fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EmailSpooler
    {
        public string BelongsTo { get; set; }
        public long EmailSpoolerID { get; set; }
        public string RecordID { get; set; }
    }
}
