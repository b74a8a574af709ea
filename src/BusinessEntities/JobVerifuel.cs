/*
 * Bunkering details for a job keyed by a non-nullable long JobID: vessel, supplier, installation
 * and order, ordered and delivered quantities, pumping times and rate, fuel properties such as
 * Density, Viscocity, Flashpoint and Sulphur, separator settings, sea and weather conditions, and
 * audit fields. Most measured values are a nullable decimal with a nullable int unit ID beside it,
 * and nothing here converts units. It is the only class shown that holds other entities: one
 * JobVerifuelPickup and a list of JobVerifuelSeal objects.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobVerifuel
    {
        public string ActionRequired { get; set; }
        public DateTime? BunkerDate { get; set; }
        public string BunkerInstallation { get; set; }
        public string ClientOrderNo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal? DeliveredQty { get; set; }
        public int? DeliveredQtyUnitID { get; set; }
        public decimal? DeliveredTempurature { get; set; }
        public int? DeliveredTempuratureUnitID { get; set; }
        public decimal? DeliveredVolume { get; set; }
        public int? DeliveredVolumeUnitID { get; set; }
        public decimal? Density { get; set; }
        public int? DensityUnitID { get; set; }
        public DateTime? EndPumping { get; set; }
        public string Feedback { get; set; }
        public int? Flags { get; set; }
        public decimal? Flashpoint { get; set; }
        public int? FlashpointUnitID { get; set; }
        public int? FleetID { get; set; }
        public decimal? FuelTemperatureDelivery { get; set; }
        public int? FuelTemperatureDeliveryUnitID { get; set; }
        public string FuelUsage { get; set; }
        public string GradeOrdered { get; set; }
        /// <summary>
        /// Sulphur appears as the decimal Sulphur with SulphurUnitID and as the strings
        /// GradeSulphurContent and ProductGradeSulphurContent; this class does not keep them in
        /// step.
        /// </summary>
        public string GradeSulphurContent { get; set; }
        public bool? IsNoticeGiven { get; set; }
        public long JobID { get; set; }
        /// <summary>
        /// Has no initializer, so it is null until assigned, and callers must check it before
        /// reading its fields.
        /// </summary>
        public JobVerifuelPickup JobVerifuelPickup { get; set; }
        /// <summary>
        /// Also starts null rather than empty, so iterating it without a null check throws
        /// NullReferenceException; null and an empty list are different states.
        /// </summary>
        public List<JobVerifuelSeal> JobVerifuelSeals { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? ProductGradeID { get; set; }
        public string ProductGradeSulphurContent { get; set; }
        public int? ProductID { get; set; }
        public decimal? PumpingRate { get; set; }
        public int? PumpingRateUnitID { get; set; }
        public decimal? QuantityOrdered { get; set; }
        public int? QuantityOrderedUnitID { get; set; }
        public string SampleGivenTo { get; set; }
        public string SeaState { get; set; }
        public string SepConfiguration { get; set; }
        public decimal? SepInletFlowRate { get; set; }
        public int? SepInletFlowRateUnitID { get; set; }
        public decimal? SepInletTemperature { get; set; }
        public int? SepInletTempUnitID { get; set; }
        public DateTime? StartPumping { get; set; }
        public decimal? Sulphur { get; set; }
        public int? SulphurUnitID { get; set; }
        public string Supplier { get; set; }
        public string VesselLocation { get; set; }
        public string VesselName { get; set; }
        public decimal? Viscocity { get; set; }
        public decimal? ViscocityTempurature { get; set; }
        public int? ViscocityTempuratureUnitID { get; set; }
        public string WeatherCondition { get; set; }
    }
}
