/*
 * Holds a caveat: code, description, type, subtype, text and a Sequence, with an optional
 * DivisionID and LocationID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Caveat
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string CaveatCode { get; set; }
        public string CaveatDescription { get; set; }
        public int CaveatID { get; set; }
        public string CaveatSubType { get; set; }
        public string CaveatText { get; set; }
        public string CaveatType { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// JSONData is a raw string, and this class neither parses nor checks it as JSON.
        /// </summary>
        public string JSONData { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public int? Sequence { get; set; }
    }
}
