/*
 * Holds a grade record as settable name, description, barcode and audit fields, with an optional
 * division.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Grade
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        /// <summary>
        /// Barcode is a free string, separate from the GradeID key.
        /// </summary>
        public string Barcode { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        public string GradeDescription { get; set; }
        public int GradeID { get; set; }
        public string GradeName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
