/*
 * Records one tank's fuel details for a job: tank IDs and use, capacity and maximum capacity,
 * quantity, quantity bunkered and quantity left, grade, mixing flags and the date fuel came into
 * use. Most measured values are a nullable decimal paired with a nullable int unit ID, and no unit
 * conversion happens here.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTank
    {
        public string ActionRequired { get; set; }
        public decimal? Capacity { get; set; }
        public int? CapacityUnitID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public int? FromBunkerPortID { get; set; }
        public DateTime? FuelInUseFrom { get; set; }
        public string FuelTankID { get; set; }
        public string FuelTankUse { get; set; }
        public decimal? Grade { get; set; }
        public bool? GradeMixed { get; set; }
        /// <summary>
        /// Unlike the other unit IDs in this class, this one is a string rather than an int?.
        /// </summary>
        public string GradeMixedUnitID { get; set; }
        public int? GradeUnitID { get; set; }
        public bool? IxFuelMixed { get; set; }
        public long? JobID { get; set; }
        public long JobTankID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public decimal? MaxCapacity { get; set; }
        public int? MaxCapacityUnitID { get; set; }
        public bool? QtyMixed { get; set; }
        public int? QtyMixedUnitID { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? QuantityBunkered { get; set; }
        public int? QuantityBunkeredUnitID { get; set; }
        public decimal? QuantityLeftInTank { get; set; }
        public int? QuantityLeftInTankUnitID { get; set; }
        public int? QuantityUnitID { get; set; }
        public string TankID { get; set; }
    }
}
