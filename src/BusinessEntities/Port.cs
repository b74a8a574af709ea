using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Auto-property holder for a port with name, type and description, a nullable ParentID, a
    /// nullable Active flag and audit fields.
    /// </summary>
    public class Port
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings, so any numeric use must parse them first; nothing
        /// here checks their format.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public int? ParentID { get; set; }
        public int PortID { get; set; }
        public string PortName { get; set; }
        public string PortType { get; set; }
    }
}
