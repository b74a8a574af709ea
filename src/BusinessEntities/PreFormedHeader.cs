using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Auto-property holder for header data. It holds operation and end dates, references to the
    /// fuel supplier and its contact, office and vessel, plus lab technician, port agent, vessel
    /// part and bunker location IDs, and a nullable HeaderOnly flag.
    /// </summary>
    public class PreFormedHeader
    {
        public int? BunkerLocationID { get; set; }
        public DateTime? EndDate { get; set; }
        public int? FuelSupplierContactID { get; set; }
        public int? FuelSupplierID { get; set; }
        /// <summary>
        /// These two references are nullable shorts, while the other references are nullable ints.
        /// </summary>
        public short? FuelSupplierOfficeID { get; set; }
        public short? FuelSupplierVesselID { get; set; }
        public bool? HeaderOnly { get; set; }
        public int? LabTechnicianID { get; set; }
        public DateTime? OperationDate { get; set; }
        public int? PartOfVesselID { get; set; }
        public int? PortAgentID { get; set; }
        public int PreFormedHeaderID { get; set; }
    }
}
