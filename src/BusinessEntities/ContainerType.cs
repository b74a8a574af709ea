/*
 * Holds a container type. ContainerSize is decimal? and its unit is the separate ContainerUnitID,
 * so size and unit are set independently and either may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContainerType
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public decimal? ContainerSize { get; set; }
        public string ContainerTypeDescription { get; set; }
        public int ContainerTypeID { get; set; }
        public int? ContainerUnitID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
    }
}
