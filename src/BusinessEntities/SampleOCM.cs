/*
 * Holds one OCM sample record as plain get/set properties with no validation or behavior. Most
 * entries are free text or nullable numbers, and several numeric readings have a matching int?
 * unit ID. Several choices appear twice: once as an int? ID and once as an "Other" string, as with
 * BrandID and BrandOther. Nothing here makes these pairs agree, checks that a unit is set when its
 * value is, or links SampleID to any other record.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleOCM
    {
        public string ActionRequired { get; set; }
        /// <summary>
        /// AmbientTemperature and OilTemperature are decimal? with no unit field of their own.
        /// </summary>
        public decimal? AmbientTemperature { get; set; }
        public string BottleNo { get; set; }
        /// <summary>
        /// The int? ID and the string BrandOther sit side by side; nothing here requires that only
        /// one of them is set.
        /// </summary>
        public int? BrandID { get; set; }
        public string BrandOther { get; set; }
        /// <summary>
        /// Four parallel free-text slots with no constraint between them.
        /// </summary>
        public string ClientIdentifier1 { get; set; }
        public string ClientIdentifier2 { get; set; }
        public string ClientIdentifier3 { get; set; }
        public string ClientIdentifier4 { get; set; }
        public string CollantType { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// EquipmentCapacity is read together with EquipmentCapacityUnitID; both are nullable and
        /// neither is checked here.
        /// </summary>
        public decimal? EquipmentCapacity { get; set; }
        public int? EquipmentCapacityUnitID { get; set; }
        public decimal? EquipmentUsage { get; set; }
        /// <summary>
        /// Five untyped text slots; this class gives them no further meaning.
        /// </summary>
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string FilterMaintenance { get; set; }
        public string Filteration { get; set; }
        public int? Flags { get; set; }
        public string FuelType { get; set; }
        /// <summary>
        /// GradeID and GradeOther follow the same ID-plus-text pattern as BrandID and BrandOther.
        /// </summary>
        public int? GradeID { get; set; }
        public string GradeOther { get; set; }
        public string InspectionRef { get; set; }
        public DateTime? LandedDate { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// MakeupOilAmount pairs with MakeupOilAmountUnitID.
        /// </summary>
        public decimal? MakeupOilAmount { get; set; }
        public int? MakeupOilAmountUnitID { get; set; }
        /// <summary>
        /// ManufacturerID pairs with ManufacturerOther in the same ID-plus-text way.
        /// </summary>
        public int? ManufacturerID { get; set; }
        public string ManufacturerOther { get; set; }
        public string OilMaintenance { get; set; }
        public decimal? OilTemperature { get; set; }
        public string OilType { get; set; }
        public decimal? OilUsage { get; set; }
        public string Position { get; set; }
        public string PowerRating { get; set; }
        /// <summary>
        /// Strings despite the ID suffix, so they cannot be compared with the int? IDs without
        /// conversion.
        /// </summary>
        public string PurifierManufacturerID { get; set; }
        public string PurifierModelID { get; set; }
        public string Rating { get; set; }
        /// <summary>
        /// Non-nullable long and the only key here, so it reads 0 until assigned.
        /// </summary>
        public long SampleID { get; set; }
        public string SealIntegrity { get; set; }
        /// <summary>
        /// Three decimal? durations sit beside a single unit field, TimeSinceUnitID.
        /// </summary>
        public decimal? TimeSinceFilterChange { get; set; }
        public decimal? TimeSinceOilChange { get; set; }
        public decimal? TimeSinceOverhaul { get; set; }
        public int? TimeSinceUnitID { get; set; }
        public string TypeOfBottle { get; set; }
        /// <summary>
        /// UsageUnitID is the only unit field next to EquipmentUsage and OilUsage.
        /// </summary>
        public int? UsageUnitID { get; set; }
        public string VoltageRating { get; set; }
        public string WorkOrderNumber { get; set; }
    }
}
