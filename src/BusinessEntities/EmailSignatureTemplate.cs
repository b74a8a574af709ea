/*
 * Holds a named email signature body with its owning record and audit fields, all settable and
 * unchecked.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EmailSignatureTemplate
    {
        public string ActionRequired { get; set; }
        /// <summary>
        /// Spelled BelongTo, unlike the BelongsTo on other entities, so code reaching it by name
        /// needs this spelling.
        /// </summary>
        public string BelongTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int EmailSignatureTemplateID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string RecordID { get; set; }
        public string SignatureBody { get; set; }
        public string SignatureName { get; set; }
    }
}
