/*
 * Describes one assay split limit as settable properties with no logic: three whole-number values,
 * a separate unit for the third, and text for calculation type, equation, element symbol, group
 * and method. AssaySplitLimitID is the only field that can't be null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssaySplitLimit
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string AssaySplitLimitDesc { get; set; }
        public int AssaySplitLimitID { get; set; }
        public string CalcType { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public string ElementSymbol { get; set; }
        /// <summary>
        /// Equation is stored as plain text, and nothing in this class parses or evaluates it.
        /// </summary>
        public string Equation { get; set; }
        public int? Flags { get; set; }
        public int? GradeID { get; set; }
        public string GroupName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public int? MaterialID { get; set; }
        public string MethodName { get; set; }
        public int? SchemeID { get; set; }
        public int? SequenceNo { get; set; }
        public int? UnitID { get; set; }
        /// <summary>
        /// Value1 to Value3 are int?, so fractional limits can't be held in them.
        /// </summary>
        public int? Value1 { get; set; }
        public int? Value2 { get; set; }
        public int? Value3 { get; set; }
        public int? Value3UnitID { get; set; }
    }
}
