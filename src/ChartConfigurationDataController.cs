/*
 * Reads and writes ChartConfiguration records, keyed by long IDs, by passing every call to one
 * ChartConfigurationRepository that the static constructor creates and all instances share. The
 * list CRUD methods loop over their input and call the repository once per item, in order. The XML
 * method builds one document for a whole batch and sends it in a single call. Search reads values
 * by position from a WCFSearchParameter, puts null or an empty string in place of missing trailing
 * entries, and passes the values by position to the repository's search.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;

    public class ChartConfigurationDataController : IDALDataBigIntController<ChartConfiguration>
    {
        static ChartConfigurationRepository repository;

        /// <summary>
        /// Runs once per app domain, so all instances share the repository built on the "Oblavan"
        /// connection.
        /// </summary>
        static ChartConfigurationDataController()
        {
            repository = new ChartConfigurationRepository("Oblavan");
        }

        #region Standard CRUD
        public ChartConfiguration GetOne(long iD)
        {
            // Looks up one record by its long key and passes the repository's result through
            // unchanged.
            return repository.GetChartConfigurationByChartConfigurationID(iD);
        }

        public List<ChartConfiguration> GetMany(List<long> iD)
        {
            // A null list throws. An empty list returns an empty list without calling the
            // repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ChartConfiguration.GetMany.");
            }
            else
            {
                var items = new List<ChartConfiguration>();
                // There is one repository call per ID, and the results keep the input order. A
                // repeated ID appears once per occurrence, so [2, 2] gives two entries.
                foreach (var i in iD)
                {
                    items.Add(repository.GetChartConfigurationByChartConfigurationID(i));
                }
                return items;
            }
        }

        public List<ChartConfiguration> GetAll()
        {
            return repository.GetAllFromChartConfiguration();
        }

        public ChartConfiguration InsertOne(ChartConfiguration domainObject)
        {
            repository.Add(domainObject);
            // Returns the instance that was passed in, not a fresh copy, so anything Add sets on
            // the object shows up for the caller.
            return domainObject;
        }

        public List<ChartConfiguration> InsertMany(List<ChartConfiguration> domainObject)
        {
            var items = new List<ChartConfiguration>();
            // Adds run in list order. If one throws, the earlier items have already been passed to
            // Add and nothing is returned.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                items.Add(item);
            }
            return items;
        }

        public void UpdateOne(ChartConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ChartConfiguration> domainObject)
        {
            // Each item is saved on its own, so an exception partway through leaves the earlier
            // items already saved and skips the rest.
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(ChartConfiguration domainObject)
        {
            // Only ChartConfigurationID is used. A null object throws NullReferenceException.
            repository.Remove(domainObject.ChartConfigurationID);
        }

        public void DeleteMany(List<ChartConfiguration> domainObject)
        {
            foreach (var item in domainObject)
            {
                // There is one Remove call per item, keyed by ID. A duplicate entry calls Remove
                // twice with the same ID.
                repository.Remove(item.ChartConfigurationID);
            }
        }
        #endregion

        #region XML
        /// <summary>
        /// Performs a partial update of the selected ChartConfigurationS
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<ChartConfiguration> ProcessManyChartConfigurationXML(List<ChartConfiguration> items)
        {
            #region XML Construction
            // The root start tag is the builder's initial text. An empty list produces a root
            // element with no children, and that element is still sent to the repository. A null
            // list throws when the loop enumerates it.
            StringBuilder xml = new StringBuilder("<ChartConfigurations>");

            foreach (var item in items)
            {
                xml.AppendLine("<ChartConfiguration>");

                xml.AppendLine("<ChartConfigurationID>" + item.ChartConfigurationID.ToString() + "</ChartConfigurationID>");
                // Name, Description, Owners and the other text fields go through
                // Global.ReplaceSepciaCharacterXML with no null check of their own. Nullable
                // numeric fields are written with ToString instead.
                xml.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                xml.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                // An absent value gives an empty element instead of leaving the tag out, so each
                // record has the same set of elements. With a value of 40 the line reads
                // <InstrumentID>40</InstrumentID>.
                if (item.InstrumentID.HasValue == false)
                {
                    xml.AppendLine("<InstrumentID></InstrumentID>");
                }
                else
                {
                    xml.AppendLine("<InstrumentID>" + item.InstrumentID.Value.ToString() + "</InstrumentID>");
                }

                if (item.SchemeID.HasValue == false)
                {
                    xml.AppendLine("<SchemeID></SchemeID>");
                }
                else
                {
                    xml.AppendLine("<SchemeID>" + item.SchemeID.Value.ToString() + "</SchemeID>");
                }
                xml.AppendLine("<Owners>" + Global.ReplaceSepciaCharacterXML(item.Owners) + "</Owners>");

                if (item.StatusID.HasValue == false)
                {
                    xml.AppendLine("<StatusID></StatusID>");
                }
                else
                {
                    xml.AppendLine("<StatusID>" + item.StatusID.Value.ToString() + "</StatusID>");
                }

                if (item.StandardID.HasValue == false)
                {
                    xml.AppendLine("<StandardID></StandardID>");
                }
                else
                {
                    xml.AppendLine("<StandardID>" + item.StandardID.Value.ToString() + "</StandardID>");
                }

                if (item.StandardSetID.HasValue == false)
                {
                    xml.AppendLine("<StandardSetID></StandardSetID>");
                }
                else
                {
                    xml.AppendLine("<StandardSetID>" + item.StandardSetID.Value.ToString() + "</StandardSetID>");
                }

                // ChartValue, AlphaTCritical and AlphaFCritical go through the same replace
                // function as the other text fields, not through ToString.
                xml.AppendLine("<ChartValue>" + Global.ReplaceSepciaCharacterXML(item.ChartValue) + "</ChartValue>");
                xml.AppendLine("<AlphaTCritical>" + Global.ReplaceSepciaCharacterXML(item.AlphaTCritical) + "</AlphaTCritical>");
                xml.AppendLine("<AlphaFCritical>" + Global.ReplaceSepciaCharacterXML(item.AlphaFCritical) + "</AlphaFCritical>");

                if (item.ChartTypeID.HasValue == false)
                {
                    xml.AppendLine("<ChartTypeID></ChartTypeID>");
                }
                else
                {
                    xml.AppendLine("<ChartTypeID>" + item.ChartTypeID.Value.ToString() + "</ChartTypeID>");
                }

                if (item.ControlStrategyID.HasValue == false)
                {
                    xml.AppendLine("<ControlStrategyID></ControlStrategyID>");
                }
                else
                {
                    xml.AppendLine("<ControlStrategyID>" + item.ControlStrategyID.Value.ToString() + "</ControlStrategyID>");
                }

                if (item.DivisionID.HasValue == false)
                {
                    xml.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    xml.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }

                if (item.LocationID.HasValue == false)
                {
                    xml.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    xml.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                }

                if (item.Active.HasValue == false)
                {
                    xml.AppendLine("<Active></Active>");
                }
                else
                {
                    xml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }

                if (item.Flags.HasValue == false)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }



                // The audit elements come in the order LastUpdatedBy, LastUpdatedOn, CreatedBy,
                // CreatedOn.
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.LastUpdatedOn.HasValue == false)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // The 12-hour pattern with an AM/PM marker uses the invariant culture,
                    // e.g. 13:00 becomes "01:00:00 PM". The side that parses the XML must accept
                    // this form.
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.CreatedOn.HasValue == false)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Uses the same 12-hour invariant-culture pattern as LastUpdatedOn. The
                    // midnight hour prints as 12, so 00:30:00 becomes "12:30:00 AM".
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }


                // ActionRequired skips the replace call when it is null or empty and writes an
                // empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                xml.AppendLine("</ChartConfiguration>");

            }

            xml.AppendLine("</ChartConfigurations>");

            var xmlString = xml.ToString();
            #endregion
            // The whole batch is sent to the repository in one call, and the repository's returned
            // list is passed back to the caller.
            return repository.ProcessManyChartConfigurationXML(xmlString);
        }
        #endregion

        #region Entity Searches

        public List<ChartConfiguration> Search(WCFSearchParameter domainObject)
        {
            // An empty SearchObjects array gives null instead of throwing. A non-empty one must
            // hold a boolean or null at index 0, or the cast throws InvalidCastException. A null
            // array throws NullReferenceException when Length is read.
            var archived = domainObject.SearchObjects.Length == 0 ? null : (bool?)domainObject.SearchObjects[0];

            // Each int entry is read only when the array is long enough: index 0 checks Length ==
            // 0 and index n checks Length <= n, which is the same test. With 3 entries, indices 0
            // to 2 are read and every later option is null.
            var ChartConfigurationIDSearchOp = domainObject.SearchInts.Length == 0 ? null : domainObject.SearchInts[0];
            var InstrumentIDSearchOp = domainObject.SearchInts.Length <= 1 ? null : domainObject.SearchInts[1];
            var SchemeIDSearchOp = domainObject.SearchInts.Length <= 2 ? null : domainObject.SearchInts[2];
            var StatusIDSearchOp = domainObject.SearchInts.Length <= 3 ? null : domainObject.SearchInts[3];
            var StandardIDSearchOp = domainObject.SearchInts.Length <= 4 ? null : domainObject.SearchInts[4];
            var StandardSetIDSearchOp = domainObject.SearchInts.Length <= 5 ? null : domainObject.SearchInts[5];
            var ChartTypeIDSearchOp = domainObject.SearchInts.Length <= 6 ? null : domainObject.SearchInts[6];
            var ControlStrategyIDSearchOp = domainObject.SearchInts.Length <= 7 ? null : domainObject.SearchInts[7];
            var DivisionIDSearchOp = domainObject.SearchInts.Length <= 8 ? null : domainObject.SearchInts[8];
            var LocationIDSearchOp = domainObject.SearchInts.Length <= 9 ? null : domainObject.SearchInts[9];
            var LastUpdatedOnSearchOp = domainObject.SearchInts.Length <= 10 ? null : domainObject.SearchInts[10];
            var CreatedOnSearchOp = domainObject.SearchInts.Length <= 11 ? null : domainObject.SearchInts[11];
            var LastUpdatedByUserIDSearchOp = domainObject.SearchInts.Length <= 12 ? null : domainObject.SearchInts[12];
            var CreatedByUserIDSearchOp = domainObject.SearchInts.Length <= 13 ? null : domainObject.SearchInts[13];
            var ActiveSearchOp = domainObject.SearchInts.Length <= 14 ? null : domainObject.SearchInts[14];
            var FlagsSearchOp = domainObject.SearchInts.Length <= 15 ? null : domainObject.SearchInts[15];
            // Index 16 is the last int read, so all 17 options are filled only when SearchInts has
            // at least 17 entries. Any extra entries are ignored.
            var MinimumCapacitySearchOp = domainObject.SearchInts.Length <= 16 ? null : domainObject.SearchInts[16];

            // Missing string entries become string.Empty, while missing int entries become null.
            // With 2 entries, only the first two are read and the other five are empty.
            var NameSearchOp = domainObject.SearchStrings.Length == 0 ? string.Empty : domainObject.SearchStrings[0];
            var NameSearchTerm1 = domainObject.SearchStrings.Length > 1 ? domainObject.SearchStrings[1] : string.Empty;
            var NameSearchTerm2 = domainObject.SearchStrings.Length > 2 ? domainObject.SearchStrings[2] : string.Empty;
            var DescriptionSearchOp = domainObject.SearchStrings.Length > 3 ? domainObject.SearchStrings[3] : string.Empty;
            var DescriptionSearchTerm1 = domainObject.SearchStrings.Length > 4 ? domainObject.SearchStrings[4] : string.Empty;
            var OwnersSearchOp = domainObject.SearchStrings.Length > 5 ? domainObject.SearchStrings[5] : string.Empty;
            var OwnersSearchTerm1 = domainObject.SearchStrings.Length > 6 ? domainObject.SearchStrings[6] : string.Empty;

            // This is the only value taken from SearchBigInts. It is null when that array is empty
            // and becomes the first argument to the repository search.
            var CalculationSearchTerm1 = domainObject.SearchBigInts.Length == 0 ? null : domainObject.SearchBigInts[0];

            // Arguments are matched to the repository's parameters only by position, so reordering
            // any line changes which value reaches which parameter. Several pairs of an int option
            // and a string entry are combined through SearchHelper.StringOp first.
            var items = repository.GetChartConfigurationSearch
                (
                    CalculationSearchTerm1,
                    SearchHelper.StringOp(LocationIDSearchOp, NameSearchOp), SearchHelper.StringOp(LastUpdatedOnSearchOp, NameSearchTerm1),
                    ChartConfigurationIDSearchOp,
                    InstrumentIDSearchOp,
                    SearchHelper.StringOp(CreatedOnSearchOp, NameSearchTerm2),
                    SchemeIDSearchOp,
                    StatusIDSearchOp,
                    StandardIDSearchOp,
                    SearchHelper.StringOp(CreatedByUserIDSearchOp, DescriptionSearchTerm1),
                    SearchHelper.StringOp(ActiveSearchOp, OwnersSearchOp),
                    StandardSetIDSearchOp,
                    ChartTypeIDSearchOp,
                    (short?)ControlStrategyIDSearchOp,
                    DivisionIDSearchOp,
                    archived,
                    SearchHelper.StringOp(LastUpdatedByUserIDSearchOp, DescriptionSearchOp),
                    FlagsSearchOp,
                    MinimumCapacitySearchOp,
                    OwnersSearchTerm1
                );
            return items;
        }
        #endregion

    }
}
