/*
 * Reads, writes, deletes and searches JobVerifuel records by forwarding each call to one
 * repository object that every instance of the controller shares. Single-item methods pass
 * straight through to the repository. The list methods loop and call the repository once per item,
 * except GetMany(string), the XML batch and Search, which each make a single repository call. The
 * batch method flattens a whole list into one XML string with a fixed element order and fixed
 * formatting. Search unpacks a positional parameter object into the long argument list the
 * repository's search method takes, and no state is kept here besides the shared repository.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Keyed by 64-bit job IDs, as the IDALDataBigIntController interface and the Int64 parameters
    /// show; JobID is the key used both for lookup and for removal.
    /// </summary>
    public class JobVerifuelDataController : IDALDataBigIntController<JobVerifuel>
    {
        /// <summary>
        /// Static, so the one repository built below serves every instance of this controller.
        /// </summary>
        static JobVerifuelRepository repository;
        /// <summary>
        /// The runtime runs a static constructor once, before the class is first used, so
        /// repository is set before any instance method can reach it; the name string is handed to
        /// the repository as is.
        /// </summary>
        static JobVerifuelDataController()
        {
            repository = new JobVerifuelRepository("Oblavan");
        }

        /// <summary>
        /// Single lookup by job ID; whatever the repository returns for an unknown ID is passed
        /// back unchanged.
        /// </summary>
        public JobVerifuel GetOne(System.Int64 iD)
        {
            return repository.GetJobVerifuelByJobID(iD);
        }

        /// <summary>
        /// Marked obsolete, so callers get a compiler warning; the string overload below makes a
        /// single repository call instead of one per ID.
        /// </summary>
        [Obsolete]
        public List<JobVerifuel> GetMany(List<System.Int64> iD)
        {
            // A null list is rejected with a plain Exception, while an empty list passes through
            // and yields an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobVerifuel.GetMany.");
            }

            List<JobVerifuel> jobVerifuel = new List<JobVerifuel>();
            // One repository call per ID, in list order; a duplicated ID is looked up twice and
            // appears twice, and whatever the lookup returns for a missing ID is added as is.
            // Example: IDs {5, 5, 9} make three calls and give a three-entry list.
            foreach (System.Int64 obj in iD)
            {
                jobVerifuel.Add(repository.GetJobVerifuelByJobID(obj));
            }
            return jobVerifuel;
        }
        /// <summary>
        /// Takes all IDs in one string, whose format is whatever GetManyJobVerifuelByJobIDs parses,
        /// since this method passes it on untouched.
        /// </summary>
        public List<JobVerifuel> GetMany(string iDs)
        {
            List<JobVerifuel> jobVerifuel = new List<JobVerifuel>();
            // Null or empty input returns a fresh empty list without touching the repository.
            if (string.IsNullOrEmpty(iDs))
            {
                return jobVerifuel;
            }
            else
            {
                return repository.GetManyJobVerifuelByJobIDs(iDs);
            }
        }

        public List<JobVerifuel> GetAll()
        {
            return repository.GetAllFromJobVerifuel();
        }

        /// <summary>
        /// Returns the very object it was given, so anything Add set on it is what the caller sees.
        /// </summary>
        public JobVerifuel InsertOne(JobVerifuel domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// A null list throws at the foreach. Items are added one at a time, so if one Add throws,
        /// the items before it have already been added and nothing here undoes them. The returned
        /// list holds the same references as the input, in the same order.
        /// </summary>
        public List<JobVerifuel> InsertMany(List<JobVerifuel> domainObject)
        {
            List<JobVerifuel> jobVerifuel = new List<JobVerifuel>();
            foreach (JobVerifuel obj in domainObject)
            {
                repository.Add(obj);
                jobVerifuel.Add(obj);
            }

            return jobVerifuel;
        }

        /// <summary>
        /// Save receives the whole object; which fields it writes is up to the repository.
        /// </summary>
        public void UpdateOne(JobVerifuel domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// One Save per item in list order; a failure partway leaves the earlier items already
        /// saved.
        /// </summary>
        public void UpdateMany(List<JobVerifuel> domainObject)
        {
            foreach (JobVerifuel obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Only JobID is read from the object, so its other fields play no part in the removal.
        /// </summary>
        public void DeleteOne(JobVerifuel domainObject)
        {
            repository.Remove(domainObject.JobID);
        }

        /// <summary>
        /// Removes by JobID one item at a time; a duplicated JobID calls Remove twice.
        /// </summary>
        public void DeleteMany(List<JobVerifuel> domainObject)
        {
            foreach (JobVerifuel obj in domainObject)
            {
                repository.Remove(obj.JobID);
            }
        }

        /// <summary>
        /// Serialises the list into one XML document and hands it to the repository in a single
        /// call, returning what the repository returns. Every item emits the same children in the
        /// same order, nullable values become empty elements rather than being left out, and text
        /// fields pass through Global.ReplaceSepciaCharacterXML. An empty list still produces the
        /// root element and still reaches the repository.
        /// </summary>
        public List<JobVerifuel> ProcessManyJobVerifuelXML(List<JobVerifuel> items)
        {
            // The root tag is the builder's initial content with no line break, so the first item
            // tag follows it on the same line; every later element ends with a line break from
            // AppendLine.
            StringBuilder xmlBuild = new StringBuilder("<JobVerifuels>");
            foreach (JobVerifuel item in items)
            {
                xmlBuild.AppendLine("<JobVerifuel>");

                xmlBuild.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                // This pattern repeats for each nullable field: null writes an empty element,
                // otherwise Value is written. ID and unit fields use the parameterless ToString.
                if (item.FleetID == null) { xmlBuild.AppendLine("<FleetID></FleetID>"); } else { xmlBuild.AppendLine("<FleetID>" + item.FleetID.Value.ToString() + "</FleetID>"); }
                xmlBuild.AppendLine("<VesselName>" + Global.ReplaceSepciaCharacterXML(item.VesselName) + "</VesselName>");
                xmlBuild.AppendLine("<ClientOrderNo>" + Global.ReplaceSepciaCharacterXML(item.ClientOrderNo) + "</ClientOrderNo>");
                // Dates use a 12-hour clock with an AM/PM marker. Dates and decimal numbers are
                // written with the invariant culture.
                if (item.BunkerDate == null) { xmlBuild.AppendLine("<BunkerDate></BunkerDate>"); } else { xmlBuild.AppendLine("<BunkerDate>" + item.BunkerDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</BunkerDate>"); }
                // GradeOrdered is turned into text with ToString before it is passed to
                // Global.ReplaceSepciaCharacterXML, unlike the other text fields, which are passed
                // in directly.
                xmlBuild.AppendLine("<GradeOrdered>" + Global.ReplaceSepciaCharacterXML(item.GradeOrdered.ToString()) + "</GradeOrdered>");
                xmlBuild.AppendLine("<GradeSulphurContent>" + Global.ReplaceSepciaCharacterXML(item.GradeSulphurContent) + "</GradeSulphurContent>");
                xmlBuild.AppendLine("<FuelUsage>" + Global.ReplaceSepciaCharacterXML(item.FuelUsage) + "</FuelUsage>");
                // Quantities and measurements use the invariant culture, so the decimal separator
                // is a period whatever the server's culture: 1234.5 is written 1234.5, never
                // 1234,5.
                if (item.QuantityOrdered == null) { xmlBuild.AppendLine("<QuantityOrdered></QuantityOrdered>"); } else { xmlBuild.AppendLine("<QuantityOrdered>" + item.QuantityOrdered.Value.ToString(CultureInfo.InvariantCulture) + "</QuantityOrdered>"); }
                if (item.QuantityOrderedUnitID == null) { xmlBuild.AppendLine("<QuantityOrderedUnitID></QuantityOrderedUnitID>"); } else { xmlBuild.AppendLine("<QuantityOrderedUnitID>" + item.QuantityOrderedUnitID.Value.ToString() + "</QuantityOrderedUnitID>"); }
                xmlBuild.AppendLine("<Supplier>" + Global.ReplaceSepciaCharacterXML(item.Supplier) + "</Supplier>");
                if (item.ProductID == null) { xmlBuild.AppendLine("<ProductID></ProductID>"); } else { xmlBuild.AppendLine("<ProductID>" + item.ProductID.Value.ToString() + "</ProductID>"); }
                // ProductGradeID is written with no null branch and no escaping.
                xmlBuild.AppendLine("<ProductGradeID>" + item.ProductGradeID.ToString() + "</ProductGradeID>");
                xmlBuild.AppendLine("<ProductGradeSulphurContent>" + Global.ReplaceSepciaCharacterXML(item.ProductGradeSulphurContent) + "</ProductGradeSulphurContent>");
                xmlBuild.AppendLine("<BunkerInstallation>" + Global.ReplaceSepciaCharacterXML(item.BunkerInstallation) + "</BunkerInstallation>");
                // Here Convert.ToString with the invariant culture formats the value, so the
                // period separator holds as for the other measurements.
                if (item.Density == null) { xmlBuild.AppendLine("<Density></Density>"); } else { xmlBuild.AppendLine("<Density>" + Convert.ToString(item.Density, CultureInfo.InvariantCulture) + "</Density>"); }
                if (item.DensityUnitID == null) { xmlBuild.AppendLine("<DensityUnitID></DensityUnitID>"); } else { xmlBuild.AppendLine("<DensityUnitID>" + item.DensityUnitID.Value.ToString() + "</DensityUnitID>"); }
                if (item.Viscocity == null) { xmlBuild.AppendLine("<Viscocity></Viscocity>"); } else { xmlBuild.AppendLine("<Viscocity>" + Convert.ToString(item.Viscocity, CultureInfo.InvariantCulture) + "</Viscocity>"); }
                if (item.ViscocityTempurature == null) { xmlBuild.AppendLine("<ViscocityTempurature></ViscocityTempurature>"); } else { xmlBuild.AppendLine("<ViscocityTempurature>" + item.ViscocityTempurature.Value.ToString(CultureInfo.InvariantCulture) + "</ViscocityTempurature>"); }
                if (item.ViscocityTempuratureUnitID == null) { xmlBuild.AppendLine("<ViscocityTempuratureUnitID></ViscocityTempuratureUnitID>"); } else { xmlBuild.AppendLine("<ViscocityTempuratureUnitID>" + item.ViscocityTempuratureUnitID.Value.ToString() + "</ViscocityTempuratureUnitID>"); }
                // With the hh and tt format, a start time of 14:05:30 is written as 02:05:30 PM
                // after the date part.
                if (item.StartPumping == null)
                { xmlBuild.AppendLine("<StartPumping></StartPumping>"); }
                else
                { xmlBuild.AppendLine("<StartPumping>" + item.StartPumping.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</StartPumping>"); }
                if (item.Sulphur == null) { xmlBuild.AppendLine("<Sulphur></Sulphur>"); } else { xmlBuild.AppendLine("<Sulphur>" + Convert.ToString(item.Sulphur, CultureInfo.InvariantCulture) + "</Sulphur>"); }
                if (item.SulphurUnitID == null) { xmlBuild.AppendLine("<SulphurUnitID></SulphurUnitID>"); } else { xmlBuild.AppendLine("<SulphurUnitID>" + item.SulphurUnitID.Value.ToString() + "</SulphurUnitID>"); }
                if (item.EndPumping == null)
                { xmlBuild.AppendLine("<EndPumping></EndPumping>"); }
                else
                { xmlBuild.AppendLine("<EndPumping>" + item.EndPumping.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</EndPumping>"); }
                if (item.Flashpoint == null) { xmlBuild.AppendLine("<Flashpoint></Flashpoint>"); } else { xmlBuild.AppendLine("<Flashpoint>" + Convert.ToString(item.Flashpoint, CultureInfo.InvariantCulture) + "</Flashpoint>"); }
                if (item.FlashpointUnitID == null) { xmlBuild.AppendLine("<FlashpointUnitID></FlashpointUnitID>"); } else { xmlBuild.AppendLine("<FlashpointUnitID>" + item.FlashpointUnitID.Value.ToString() + "</FlashpointUnitID>"); }
                if (item.DeliveredVolume == null) { xmlBuild.AppendLine("<DeliveredVolume></DeliveredVolume>"); } else { xmlBuild.AppendLine("<DeliveredVolume>" + item.DeliveredVolume.Value.ToString(CultureInfo.InvariantCulture) + "</DeliveredVolume>"); }
                if (item.DeliveredVolumeUnitID == null) { xmlBuild.AppendLine("<DeliveredVolumeUnitID></DeliveredVolumeUnitID>"); } else { xmlBuild.AppendLine("<DeliveredVolumeUnitID>" + item.DeliveredVolumeUnitID.Value.ToString() + "</DeliveredVolumeUnitID>"); }
                if (item.DeliveredTempurature == null) { xmlBuild.AppendLine("<DeliveredTempurature></DeliveredTempurature>"); } else { xmlBuild.AppendLine("<DeliveredTempurature>" + item.DeliveredTempurature.Value.ToString(CultureInfo.InvariantCulture) + "</DeliveredTempurature>"); }
                if (item.DeliveredTempuratureUnitID == null) { xmlBuild.AppendLine("<DeliveredTempuratureUnitID></DeliveredTempuratureUnitID>"); } else { xmlBuild.AppendLine("<DeliveredTempuratureUnitID>" + item.DeliveredTempuratureUnitID.Value.ToString() + "</DeliveredTempuratureUnitID>"); }
                if (item.DeliveredQty == null) { xmlBuild.AppendLine("<DeliveredQty></DeliveredQty>"); } else { xmlBuild.AppendLine("<DeliveredQty>" + item.DeliveredQty.Value.ToString(CultureInfo.InvariantCulture) + "</DeliveredQty>"); }
                if (item.DeliveredQtyUnitID == null) { xmlBuild.AppendLine("<DeliveredQtyUnitID></DeliveredQtyUnitID>"); } else { xmlBuild.AppendLine("<DeliveredQtyUnitID>" + item.DeliveredQtyUnitID.Value.ToString() + "</DeliveredQtyUnitID>"); }
                xmlBuild.AppendLine("<WeatherCondition>" + Global.ReplaceSepciaCharacterXML(item.WeatherCondition) + "</WeatherCondition>");
                xmlBuild.AppendLine("<SeaState>" + Global.ReplaceSepciaCharacterXML(item.SeaState) + "</SeaState>");
                if (item.PumpingRate == null) { xmlBuild.AppendLine("<PumpingRate></PumpingRate>"); } else { xmlBuild.AppendLine("<PumpingRate>" + item.PumpingRate.Value.ToString(CultureInfo.InvariantCulture) + "</PumpingRate>"); }
                if (item.PumpingRateUnitID == null) { xmlBuild.AppendLine("<PumpingRateUnitID></PumpingRateUnitID>"); } else { xmlBuild.AppendLine("<PumpingRateUnitID>" + item.PumpingRateUnitID.Value.ToString() + "</PumpingRateUnitID>"); }
                if (item.FuelTemperatureDelivery == null) { xmlBuild.AppendLine("<FuelTemperatureDelivery></FuelTemperatureDelivery>"); } else { xmlBuild.AppendLine("<FuelTemperatureDelivery>" + item.FuelTemperatureDelivery.Value.ToString(CultureInfo.InvariantCulture) + "</FuelTemperatureDelivery>"); }
                if (item.FuelTemperatureDeliveryUnitID == null) { xmlBuild.AppendLine("<FuelTemperatureDeliveryUnitID></FuelTemperatureDeliveryUnitID>"); } else { xmlBuild.AppendLine("<FuelTemperatureDeliveryUnitID>" + item.FuelTemperatureDeliveryUnitID.Value.ToString() + "</FuelTemperatureDeliveryUnitID>"); }
                xmlBuild.AppendLine("<Feedback>" + Global.ReplaceSepciaCharacterXML(item.Feedback) + "</Feedback>");
                if (item.IsNoticeGiven == null) { xmlBuild.AppendLine("<IsNoticeGiven></IsNoticeGiven>"); } else { xmlBuild.AppendLine("<IsNoticeGiven>" + item.IsNoticeGiven.Value.ToString() + "</IsNoticeGiven>"); }
                xmlBuild.AppendLine("<SampleGivenTo>" + Global.ReplaceSepciaCharacterXML(item.SampleGivenTo) + "</SampleGivenTo>");
                xmlBuild.AppendLine("<SepConfiguration>" + Global.ReplaceSepciaCharacterXML(item.SepConfiguration) + "</SepConfiguration>");
                if (item.SepInletTemperature == null) { xmlBuild.AppendLine("<SepInletTemperature></SepInletTemperature>"); } else { xmlBuild.AppendLine("<SepInletTemperature>" + item.SepInletTemperature.Value.ToString(CultureInfo.InvariantCulture) + "</SepInletTemperature>"); }
                if (item.SepInletTempUnitID == null) { xmlBuild.AppendLine("<SepInletTempUnitID></SepInletTempUnitID>"); } else { xmlBuild.AppendLine("<SepInletTempUnitID>" + item.SepInletTempUnitID.Value.ToString() + "</SepInletTempUnitID>"); }
                if (item.SepInletFlowRate == null) { xmlBuild.AppendLine("<SepInletFlowRate></SepInletFlowRate>"); } else { xmlBuild.AppendLine("<SepInletFlowRate>" + item.SepInletFlowRate.Value.ToString(CultureInfo.InvariantCulture) + "</SepInletFlowRate>"); }
                if (item.SepInletFlowRateUnitID == null) { xmlBuild.AppendLine("<SepInletFlowRateUnitID></SepInletFlowRateUnitID>"); } else { xmlBuild.AppendLine("<SepInletFlowRateUnitID>" + item.SepInletFlowRateUnitID.Value.ToString() + "</SepInletFlowRateUnitID>"); }
                xmlBuild.AppendLine("<VesselLocation>" + Global.ReplaceSepciaCharacterXML(item.VesselLocation) + "</VesselLocation>");
                if (item.Flags == null) { xmlBuild.AppendLine("<Flags></Flags>"); } else { xmlBuild.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }
                // The audit fields use the same date format and the same escaping as the rest of
                // the item.
                if (item.CreatedOn == null) { xmlBuild.AppendLine("<CreatedOn></CreatedOn>"); } else { xmlBuild.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                xmlBuild.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null) { xmlBuild.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else { xmlBuild.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                xmlBuild.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired is the one text field checked for null or empty here, and both
                // give an empty element. The other text fields are handed to
                // Global.ReplaceSepciaCharacterXML even when null, so their output in that case
                // depends on that method.
                if (string.IsNullOrEmpty(item.ActionRequired))
                { xmlBuild.AppendLine("<ActionRequired></ActionRequired>"); }
                else
                { xmlBuild.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }
                xmlBuild.AppendLine("</JobVerifuel>");
            }
            // The whole string is built in memory before the repository sees any of it.
            xmlBuild.AppendLine("</JobVerifuels>");
            return repository.ProcessManyJobVerifuelXML(xmlBuild.ToString());
        }

        /// <summary>
        /// Unpacks a WCFSearchParameter by position, so each array slot has a fixed meaning and
        /// callers must fill the slots in exactly this order. SearchInts needs at least 15 entries,
        /// SearchStrings at least 12 and SearchDates at least 2, or indexing throws
        /// IndexOutOfRangeException; only the later slots are optional.
        /// </summary>
        public List<JobVerifuel> Search(WCFSearchParameter domainObject)
        {
            // A value and its search-mode ID sit in separate slots: fleetID is slot 0 but
            // fleetSearchID is slot 8, and flags is slot 5 with flagSearchID in slot 6.
            int? fleetID = domainObject.SearchInts[0];
            int? bunkerDateSearchID = domainObject.SearchInts[1];
            int? updateDateSearchID = domainObject.SearchInts[2];
            int? productID = domainObject.SearchInts[3];
            int? productSearchID = domainObject.SearchInts[4];
            int? flags = domainObject.SearchInts[5];
            int? flagSearchID = domainObject.SearchInts[6];
            int? vesselNameSearchID = domainObject.SearchInts[7];
            int? fleetSearchID = domainObject.SearchInts[8];
            int? supplierSearchID = domainObject.SearchInts[9];
            int? gradeOrderedSearchID = domainObject.SearchInts[10];
            int? productGradeSulphurContentSearchID = domainObject.SearchInts[11];
            int? weatherConditionSearchID = domainObject.SearchInts[12];
            int? gradeSulphurContentSearchID = domainObject.SearchInts[13];
            int? createdBySearchID = domainObject.SearchInts[14];
            // Slots 15 and 16 are read only when present, so callers sending exactly 15 ints still
            // work. With 16 entries, gradeLowSulphurSearchID comes from slot 15 and
            // productGradeLowSulphurSearchID stays null.
            int? gradeLowSulphurSearchID = null;
            if (domainObject.SearchInts.Length > 15)
            {
                gradeLowSulphurSearchID = domainObject.SearchInts[15];
            }
            int? productGradeLowSulphurSearchID = null;
            if (domainObject.SearchInts.Length > 16)
            {
                productGradeLowSulphurSearchID = domainObject.SearchInts[16];
            }
            string vesselName = domainObject.SearchStrings[0];
            string supplier = domainObject.SearchStrings[1];
            string gradeOrdered = domainObject.SearchStrings[2];
            string productGradeSulphurContent = domainObject.SearchStrings[3];
            string weatherCondition = domainObject.SearchStrings[4];
            string gradeSulphurContent = domainObject.SearchStrings[5];
            string vesselLocation = domainObject.SearchStrings[6];
            string createdBy = domainObject.SearchStrings[7];
            string lastUpdatedBy = domainObject.SearchStrings[8];
            string companyName = domainObject.SearchStrings[9];
            string fullName = domainObject.SearchStrings[10];
            string assignedToSuperintendent = domainObject.SearchStrings[11];
            // Slot 12 is optional too; when it is absent the engine-name filter is string.Empty
            // rather than null.
            string vesselTypeEngineName = (domainObject.SearchStrings.Length > 12) ? domainObject.SearchStrings[12] : string.Empty;
            // The dates have no length check, so both slots must exist.
            DateTime? bunkerDate = domainObject.SearchDates[0];
            DateTime? updateDate = domainObject.SearchDates[1];

            // Seven text filters are paired with their search-mode IDs through
            // SearchHelper.StringOp before the call, while vesselLocation, lastUpdatedBy,
            // companyName, fullName, assignedToSuperintendent and vesselTypeEngineName go in raw.
            // The arguments are positional and their order differs from the slot order above, so
            // it must match the repository method's parameter list exactly.
            return repository.GetJobVerifuelSearch(SearchHelper.StringOp(vesselNameSearchID, vesselName), fleetID, fleetSearchID, bunkerDate, updateDate,
                bunkerDateSearchID, updateDateSearchID, SearchHelper.StringOp(supplierSearchID, supplier),
                SearchHelper.StringOp(gradeOrderedSearchID, gradeOrdered), productID, productSearchID,
                SearchHelper.StringOp(productGradeSulphurContentSearchID, productGradeSulphurContent),
                SearchHelper.StringOp(weatherConditionSearchID, weatherCondition),
                SearchHelper.StringOp(gradeSulphurContentSearchID, gradeSulphurContent),
                SearchHelper.StringOp(createdBySearchID, createdBy),
                flags, flagSearchID, vesselLocation, lastUpdatedBy,
                companyName, fullName, assignedToSuperintendent, gradeLowSulphurSearchID, productGradeLowSulphurSearchID, vesselTypeEngineName);

        }

        /// <summary>
        /// Works like InsertOne but goes through AddIncludedJob, and likewise returns the object it
        /// was given.
        /// </summary>
        public JobVerifuel InsertOneIncludedJob(JobVerifuel domainObject)
        {
            repository.AddIncludedJob(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Looks up by job ID through the repository's detail method rather than
        /// GetJobVerifuelByJobID.
        /// </summary>
        public JobVerifuel GetOneWithDetail(System.Int64 iD)
        {
            return repository.GetJobVerifuelByJobIDWithDetail(iD);
        }
    }
}
