/*
 * Holds one row of values in public auto-properties without logic. JobID, a long, is the only
 * non-nullable member and reads 0 when new. ProductionID and the client, grade, job type and
 * location references are nullable. Nothing checks the order of the received and target dates.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ProductionList
    {
        public int? ClientID { get; set; }
        public string ClientSampleNo { get; set; }
        public short? DivisionID { get; set; }
        public int? GradeID { get; set; }
        public long JobID { get; set; }
        public string JobName { get; set; }
        public DateTime? JobReceivedDate { get; set; }
        public string JobStatus { get; set; }
        public int? JobTypeID { get; set; }
        public string LabSection { get; set; }
        public int? LocationID { get; set; }
        public int? ProductionID { get; set; }
        public DateTime? TargetDate { get; set; }
    }
}
