/*
 * Holds a distribution list record as settable fields, with audit columns and optional division
 * and location numbers.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DistributionList
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DistributionListID { get; set; }
        public short? DivisionID { get; set; }
        /// <summary>
        /// The group name is free text with no length or format check here.
        /// </summary>
        public string EmailDistributionGroupName { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
    }
}
