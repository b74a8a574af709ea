/*
 * Provides the data layer for sample template configurations by passing each call to one
 * repository object that every instance of the controller shares. The class creates that
 * repository once, from a fixed string, the first time it is used. Reads, inserts, updates and
 * deletes come in single and list forms, and each list form loops over the single-item repository
 * call in input order. Search unpacks a positional parameter object into the repository's search
 * arguments. The XML method walks each configuration with its displays, their element symbols, its
 * filters and its QC rules, writes them all into one XML text and passes that text to the
 * repository in a single call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the big-int controller interface, so GetOne and GetMany take long IDs here,
    /// unlike the int-keyed element symbol controller further down.
    /// </summary>
    public class SampleTemplateConfigurationDataController : IDALDataBigIntController<SampleTemplateConfiguration>
	{
        /// <summary>
        /// Static, so every controller instance and every method below works through this one
        /// repository object.
        /// </summary>
        private static SampleTemplateConfigurationRepository repository;

        /// <summary>
        /// Runs once, before the class is first used. If the repository constructor throws here,
        /// every later use of the class raises TypeInitializationException rather than retrying.
        /// </summary>
        static SampleTemplateConfigurationDataController()
        {
            repository = new SampleTemplateConfigurationRepository("Oblavan");
        }


        /// <summary>
        /// Returns whatever the repository lookup gives for this ID, with no check here for a
        /// missing row.
        /// </summary>
        public SampleTemplateConfiguration GetOne(long iD)
        {
            return repository.GetSampleTemplateConfigurationBySampleTemplateConfigurationID(iD);
        }
        /// <summary>
        /// Makes one repository lookup per ID, so the result has the same length and order as the
        /// input. For example, IDs 7, 3, 7 give three lookups and three entries, with the item for
        /// ID 7 at both ends; an empty list returns an empty list without touching the repository.
        /// </summary>
        public List<SampleTemplateConfiguration> GetMany(List<long> iD)
        {
            // Only a null list is rejected, and it raises a plain Exception rather than an
            // argument exception type.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SampleTemplateConfiguration.GetMany.");
            }
            List<SampleTemplateConfiguration> sampleTemplateConfigurationList = new List<SampleTemplateConfiguration>();
            foreach (long sampleTemplateConfigurationID in iD)
            {
                sampleTemplateConfigurationList.Add(repository.GetSampleTemplateConfigurationBySampleTemplateConfigurationID(sampleTemplateConfigurationID));
            }
            return sampleTemplateConfigurationList;
        }

        public List<SampleTemplateConfiguration> GetAll()
        {
            return repository.GetAllFromSampleTemplateConfiguration();
        }

        /// <summary>
        /// Returns the same reference it was given, so the caller sees the object in whatever state
        /// it is in after repository.Add.
        /// </summary>
        public SampleTemplateConfiguration InsertOne(SampleTemplateConfiguration domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time in list order and returns a new list holding the same
        /// references. If Add throws partway through, the earlier items have already been passed to
        /// the repository and nothing here undoes them. A null list throws NullReferenceException
        /// at the foreach.
        /// </summary>
        public List<SampleTemplateConfiguration> InsertMany(List<SampleTemplateConfiguration> domainObject)
        {
            List<SampleTemplateConfiguration> sampleTemplateConfigurationList = new List<SampleTemplateConfiguration>();
            foreach (SampleTemplateConfiguration sampleTemplateConfiguration in domainObject)
            {
                repository.Add(sampleTemplateConfiguration);
                sampleTemplateConfigurationList.Add(sampleTemplateConfiguration);
            }

            return sampleTemplateConfigurationList;
        }

        /// <summary>
        /// Passes the object to repository.Save as it is and returns nothing.
        /// </summary>
        public void UpdateOne(SampleTemplateConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Makes one Save per item in list order, with no batching; an empty list makes no calls.
        /// </summary>
        public void UpdateMany(List<SampleTemplateConfiguration> domainObject)
        {
            foreach (SampleTemplateConfiguration sampleTemplateConfiguration in domainObject)
            {
                repository.Save(sampleTemplateConfiguration);
            }
        }

        /// <summary>
        /// Only the object's SampleTemplateConfigurationID is used for the delete, and its other
        /// fields are ignored. A null object throws NullReferenceException.
        /// </summary>
        public void DeleteOne(SampleTemplateConfiguration domainObject)
        {
            repository.Remove(domainObject.SampleTemplateConfigurationID);
        }

        /// <summary>
        /// Makes one Remove per item in list order, each by ID alone.
        /// </summary>
        public void DeleteMany(List<SampleTemplateConfiguration> domainObject)
        {
            foreach (SampleTemplateConfiguration sampleTemplateConfiguration in domainObject)
            {
                repository.Remove(sampleTemplateConfiguration.SampleTemplateConfigurationID);
            }
        }

        /// <summary>
        /// Reads the filter values from fixed positions in the parameter's collections. Callers
        /// must fill SearchObjects with at least one entry, SearchInts with four, SearchStrings
        /// with two and SearchBigInts with one, or the indexing throws.
        /// </summary>
        public List<SampleTemplateConfiguration> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {

            // The cast turns a null entry into null and a boxed bool into its value. Any other
            // type in this slot throws InvalidCastException.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? ID01 = domainObject.SearchInts[0];
            int? ID02 = domainObject.SearchInts[1];
            int? ID03 = domainObject.SearchInts[2];
            int? ID04 = domainObject.SearchInts[3];
            string Name03 = domainObject.SearchStrings[0];
            string Name04 = domainObject.SearchStrings[1];
            long? BigID01 = domainObject.SearchBigInts[0];


            // The repository takes its arguments in a different order from the reads above. The
            // long ID comes first, then SearchInts[1] and SearchStrings[0] combined by
            // SearchHelper.StringOp, then SearchInts[0], the active flag, SearchInts[2],
            // SearchInts[3] and finally SearchStrings[1]. Whatever fills the parameter must keep
            // to these positions.
            List<SampleTemplateConfiguration> sampleTemplateConfigurationList = repository.GetSampleTemplateConfigurationSearch(
                BigID01,
                SearchHelper.StringOp(ID02, Name03),
                ID01,
                Active,
                ID03,
                ID04,
                Name04);


            return sampleTemplateConfigurationList;
        }

        /// <summary>
        /// Serialises the whole list, with each configuration's three child collections, into one
        /// XML string and sends it in one repository call, so every item in the batch reaches the
        /// repository together. Each child list must be non-null, because a foreach over a null
        /// list throws NullReferenceException. An empty child list still writes its wrapper
        /// element, with nothing inside.
        /// </summary>
        public void UpdateSampleTemplateConfigurationsXML(List<SampleTemplateConfiguration> sampleTemplateConfigurations)
        {
            // All set dates use this one format, with a 12-hour clock plus AM/PM and an
            // abbreviated month name. An example is 05-Mar-2020 02:07:09 PM. The month name and
            // the AM/PM marker come from the invariant culture.
            string defaultFormatDate = "dd-MMM-yyyy hh:mm:ss tt";
            // The root start tag goes into the constructor rather than through AppendLine, so no
            // line break follows it and the first child starts on the same line. With an empty
            // input list the text is just the root start tag followed by the closing tag and a
            // line break, and the repository is still called.
            StringBuilder sb = new StringBuilder("<SampleTemplateConfigurations>");
            foreach (SampleTemplateConfiguration sampleTemplateConfiguration in sampleTemplateConfigurations)
            {
                sb.AppendLine("<SampleTemplateConfiguration>");
                // IDs, numbers, flags and booleans, here and in every child below, are written
                // with plain ToString and no escaping. A bool value writes True or False with a
                // capital first letter.
                sb.AppendLine("<SampleTemplateConfigurationID>" + sampleTemplateConfiguration.SampleTemplateConfigurationID.ToString() + "</SampleTemplateConfigurationID>");
                // Every free-text field, here and below, goes through
                // Global.ReplaceSepciaCharacterXML before it is placed between tags, while the
                // numeric and boolean fields do not.
                sb.AppendLine("<SampleTemplateConfigurationName>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfiguration.SampleTemplateConfigurationName) + "</SampleTemplateConfigurationName>");
                sb.AppendLine("<SampleTemplateConfigurationDescription>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfiguration.SampleTemplateConfigurationDescription) + "</SampleTemplateConfigurationDescription>");
                sb.AppendLine("<LocationID>" + sampleTemplateConfiguration.LocationID.ToString() + "</LocationID>");
                sb.AppendLine("<Flags>" + sampleTemplateConfiguration.Flags.ToString() + "</Flags>");
                sb.AppendLine("<Active>" + sampleTemplateConfiguration.Active.ToString() + "</Active>");
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfiguration.LastUpdatedBy) + "</LastUpdatedBy>");
                // A missing date writes an element with no text, because ToString on a Nullable
                // that has no value returns an empty string. For example, a null LastUpdatedOn
                // gives an empty LastUpdatedOn element. Every date below repeats this same
                // pattern.
                if (!sampleTemplateConfiguration.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfiguration.LastUpdatedOn.ToString() + "</LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfiguration.LastUpdatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfiguration.CreatedBy) + "</CreatedBy>");
                if (!sampleTemplateConfiguration.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn>" + sampleTemplateConfiguration.CreatedOn.ToString() + "</CreatedOn>");
                }
                else
                {
                    sb.AppendLine("<CreatedOn>" + sampleTemplateConfiguration.CreatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                // Displays nest one level deeper and carry their own element symbol list, so each
                // configuration's XML has three levels: configuration, display and element symbol.
                sb.AppendLine("<SampleTemplateConfigurationDisplays>");
                foreach (SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay in sampleTemplateConfiguration.SampleTemplateConfigurationDisplayList)
                {
                    sb.AppendLine("<SampleTemplateConfigurationDisplay>");
                    sb.AppendLine("<SampleTemplateConfigurationDisplayID>" + sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayID.ToString() + "</SampleTemplateConfigurationDisplayID>");
                    // This value is read from the display object's own
                    // SampleTemplateConfigurationID property, not taken from the enclosing
                    // configuration.
                    sb.AppendLine("<SampleTemplateConfigurationID>" + sampleTemplateConfigurationDisplay.SampleTemplateConfigurationID.ToString() + "</SampleTemplateConfigurationID>");
                    sb.AppendLine("<SampleTemplateConfigurationDisplayCategory>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayCategory) + "</SampleTemplateConfigurationDisplayCategory>");
                    sb.AppendLine("<FieldName>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.FieldName) + "</FieldName>");
                    sb.AppendLine("<Caption>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.Caption) + "</Caption>");
                    sb.AppendLine("<SchemeID>" + sampleTemplateConfigurationDisplay.SchemeID.ToString() + "</SchemeID>");
                    sb.AppendLine("<Value1>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.Value1) + "</Value1>");
                    sb.AppendLine("<Value2>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.Value2) + "</Value2>");
                    sb.AppendLine("<Value3>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.Value3) + "</Value3>");
                    sb.AppendLine("<Value4>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.Value4) + "</Value4>");
                    sb.AppendLine("<Sequence>" + sampleTemplateConfigurationDisplay.Sequence.ToString() + "</Sequence>");
                    sb.AppendLine("<LocationID>" + sampleTemplateConfigurationDisplay.LocationID.ToString() + "</LocationID>");
                    sb.AppendLine("<Flags>" + sampleTemplateConfigurationDisplay.Flags.ToString() + "</Flags>");
                    sb.AppendLine("<Active>" + sampleTemplateConfigurationDisplay.Active.ToString() + "</Active>");
                    sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.LastUpdatedBy) + "</LastUpdatedBy>");
                    if (!sampleTemplateConfigurationDisplay.LastUpdatedOn.HasValue)
                    {
                        sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfigurationDisplay.LastUpdatedOn.ToString() + "</LastUpdatedOn>");
                    }
                    else
                    {
                        sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfigurationDisplay.LastUpdatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    }
                    sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplay.CreatedBy) + "</CreatedBy>");
                    if (!sampleTemplateConfigurationDisplay.CreatedOn.HasValue)
                    {
                        sb.AppendLine("<CreatedOn>" + sampleTemplateConfigurationDisplay.CreatedOn.ToString() + "</CreatedOn>");
                    }
                    else
                    {
                        sb.AppendLine("<CreatedOn>" + sampleTemplateConfigurationDisplay.CreatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</CreatedOn>");
                    }

                    // Element symbols are written inside each display, after the display's own
                    // fields. The same element names, such as Caption, Sequence and LocationID,
                    // appear at several levels, so only the nesting tells them apart.
                    sb.AppendLine("<SampleTemplateConfigurationDisplayElementSymbols>");
                    foreach (SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol in sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayElementSymbolList)
                    {
                        sb.AppendLine("<SampleTemplateConfigurationDisplayElementSymbol>");
                        sb.AppendLine("<SampleTemplateConfigurationDisplayElementSymbolID>" + sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayElementSymbolID.ToString() + "</SampleTemplateConfigurationDisplayElementSymbolID>");
                        sb.AppendLine("<SampleTemplateConfigurationDisplayID>" + sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayID.ToString() + "</SampleTemplateConfigurationDisplayID>");
                        sb.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplayElementSymbol.ElementSymbol) + "</ElementSymbol>");
                        sb.AppendLine("<Caption>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplayElementSymbol.Caption) + "</Caption>");
                        sb.AppendLine("<Sequence>" + sampleTemplateConfigurationDisplayElementSymbol.Sequence.ToString() + "</Sequence>");
                        sb.AppendLine("<LocationID>" + sampleTemplateConfigurationDisplayElementSymbol.LocationID.ToString() + "</LocationID>");
                        sb.AppendLine("<Flags>" + sampleTemplateConfigurationDisplayElementSymbol.Flags.ToString() + "</Flags>");
                        sb.AppendLine("<Active>" + sampleTemplateConfigurationDisplayElementSymbol.Active.ToString() + "</Active>");
                        sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedBy) + "</LastUpdatedBy>");
                        if (!sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn.HasValue)
                        {
                            sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn.ToString() + "</LastUpdatedOn>");
                        }
                        else
                        {
                            sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                        }
                        sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationDisplayElementSymbol.CreatedBy) + "</CreatedBy>");
                        if (!sampleTemplateConfigurationDisplayElementSymbol.CreatedOn.HasValue)
                        {
                            sb.AppendLine("<CreatedOn>" + sampleTemplateConfigurationDisplayElementSymbol.CreatedOn.ToString() + "</CreatedOn>");
                        }
                        else
                        {
                            sb.AppendLine("<CreatedOn>" + sampleTemplateConfigurationDisplayElementSymbol.CreatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</CreatedOn>");
                        }
                        sb.AppendLine("</SampleTemplateConfigurationDisplayElementSymbol>");

                    }
                    sb.AppendLine("</SampleTemplateConfigurationDisplayElementSymbols>");
                    sb.AppendLine("</SampleTemplateConfigurationDisplay>");
                }
                sb.AppendLine("</SampleTemplateConfigurationDisplays>");


                // Filters, and the QC rules after them, are sibling lists of the displays under
                // each configuration and are written only after all of its displays.
                sb.AppendLine("<SampleTemplateConfigurationFilters>");
                foreach (SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter in sampleTemplateConfiguration.SampleTemplateConfigurationFilterList)
                {
                    sb.AppendLine("<SampleTemplateConfigurationFilter>");
                    sb.AppendLine("<SampleTemplateConfigurationFilterID>" + sampleTemplateConfigurationFilter.SampleTemplateConfigurationFilterID.ToString() + "</SampleTemplateConfigurationFilterID>");
                    sb.AppendLine("<SampleTemplateConfigurationID>" + sampleTemplateConfigurationFilter.SampleTemplateConfigurationID.ToString() + "</SampleTemplateConfigurationID>");
                    sb.AppendLine("<Category>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationFilter.Category) + "</Category>");
                    sb.AppendLine("<Field>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationFilter.Field) + "</Field>");
                    sb.AppendLine("<Operator>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationFilter.Operator) + "</Operator>");
                    sb.AppendLine("<Value>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationFilter.Value) + "</Value>");
                    sb.AppendLine("<Sequence>" + sampleTemplateConfigurationFilter.Sequence.ToString() + "</Sequence>");
                    sb.AppendLine("<AndOr>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationFilter.AndOr) + "</AndOr>");
                    sb.AppendLine("<LocationID>" + sampleTemplateConfigurationFilter.LocationID.ToString() + "</LocationID>");
                    sb.AppendLine("<Flags>" + sampleTemplateConfigurationFilter.Flags.ToString() + "</Flags>");
                    sb.AppendLine("<Active>" + sampleTemplateConfigurationFilter.Active.ToString() + "</Active>");
                    sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationFilter.LastUpdatedBy) + "</LastUpdatedBy>");
                    if (!sampleTemplateConfigurationFilter.LastUpdatedOn.HasValue)
                    {
                        sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfigurationFilter.LastUpdatedOn.ToString() + "</LastUpdatedOn>");
                    }
                    else
                    {
                        sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfigurationFilter.LastUpdatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    }
                    sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationFilter.CreatedBy) + "</CreatedBy>");
                    if (!sampleTemplateConfigurationFilter.CreatedOn.HasValue)
                    {
                        sb.AppendLine("<CreatedOn>" + sampleTemplateConfigurationFilter.CreatedOn.ToString() + "</CreatedOn>");
                    }
                    else
                    {
                        sb.AppendLine("<CreatedOn>" + sampleTemplateConfigurationFilter.CreatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</CreatedOn>");
                    }
                    sb.AppendLine("</SampleTemplateConfigurationFilter>");
                }
                sb.AppendLine("</SampleTemplateConfigurationFilters>");



                // QC rules come last in each configuration, after the filters, and close the
                // configuration's element once they are done.
                sb.AppendLine("<SampleTemplateConfigurationQCRules>");
                foreach (SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule in sampleTemplateConfiguration.SampleTemplateConfigurationQCRuleList)
                {
                    sb.AppendLine("<SampleTemplateConfigurationQCRule>");
                    sb.AppendLine("<SampleTemplateConfigurationQCRuleID>" + sampleTemplateConfigurationQCRule.SampleTemplateConfigurationQCRuleID.ToString() + "</SampleTemplateConfigurationQCRuleID>");
                    sb.AppendLine("<SampleTemplateConfigurationID>" + sampleTemplateConfigurationQCRule.SampleTemplateConfigurationID.ToString() + "</SampleTemplateConfigurationID>");
                    sb.AppendLine("<Sequence>" + sampleTemplateConfigurationQCRule.Sequence.ToString() + "</Sequence>");
                    sb.AppendLine("<Equation>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationQCRule.Equation) + "</Equation>");
                    sb.AppendLine("<ErrorMessage>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationQCRule.ErrorMessage) + "</ErrorMessage>");
                    sb.AppendLine("<QCRuleMethodID>" + sampleTemplateConfigurationQCRule.QCRuleMethodID.ToString() + "</QCRuleMethodID>");
                    sb.AppendLine("<TargetCategory>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationQCRule.TargetCategory) + "</TargetCategory>");
                    sb.AppendLine("<TargetColumn>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationQCRule.TargetColumn) + "</TargetColumn>");
                    sb.AppendLine("<FlagColour>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationQCRule.FlagColour) + "</FlagColour>");
                    sb.AppendLine("<LocationID>" + sampleTemplateConfigurationQCRule.LocationID.ToString() + "</LocationID>");
                    sb.AppendLine("<Flags>" + sampleTemplateConfigurationQCRule.Flags.ToString() + "</Flags>");
                    sb.AppendLine("<Active>" + sampleTemplateConfigurationQCRule.Active.ToString() + "</Active>");
                    sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationQCRule.LastUpdatedBy) + "</LastUpdatedBy>");
                    if (!sampleTemplateConfigurationQCRule.LastUpdatedOn.HasValue)
                    {
                        sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfigurationQCRule.LastUpdatedOn.ToString() + "</LastUpdatedOn>");
                    }
                    else
                    {
                        sb.AppendLine("<LastUpdatedOn>" + sampleTemplateConfigurationQCRule.LastUpdatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    }
                    sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sampleTemplateConfigurationQCRule.CreatedBy) + "</CreatedBy>");
                    if (!sampleTemplateConfigurationQCRule.CreatedOn.HasValue)
                    {
                        sb.AppendLine("<CreatedOn>" + sampleTemplateConfigurationQCRule.CreatedOn.ToString() + "</CreatedOn>");
                    }
                    else
                    {
                        sb.AppendLine("<CreatedOn>" + sampleTemplateConfigurationQCRule.CreatedOn.Value.ToString(defaultFormatDate, CultureInfo.InvariantCulture) + "</CreatedOn>");
                    }
                    sb.AppendLine("</SampleTemplateConfigurationQCRule>");
                }
                sb.AppendLine("</SampleTemplateConfigurationQCRules>");

                sb.AppendLine("</SampleTemplateConfiguration>");
            }

            // The closing root tag ends the text, and AppendLine leaves a trailing line break
            // after it.
            sb.AppendLine("</SampleTemplateConfigurations>");
            // The whole batch is handed over as one string. Nothing is returned, so the caller's
            // objects are not refreshed from the store here.
            repository.UpdateSampleTemplateConfigurationsXML(sb.ToString());
        }
    }
}
