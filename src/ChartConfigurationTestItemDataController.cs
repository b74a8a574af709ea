/*
 * Acts as the data controller for ChartConfigurationTestItem records. Every read, insert, update
 * and delete goes to one ChartConfigurationTestItemRepository, which a static constructor builds
 * once and all instances share. The list methods repeat the single-item repository call over their
 * input in order. ProcessManyChartConfigurationTestItemXML turns a list into one XML document,
 * with one element per field and empty elements for absent values, and hands that text to the
 * repository in a single call. Search unpacks numbered slots of a WCFSearchParameter, pairs each
 * string filter with its match code through SearchHelper.StringOp, and forwards everything to the
 * repository search.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class handles all ChartConfigurationTestItem objects.
    /// </summary>	
    public class ChartConfigurationTestItemDataController : IDALDataBigIntController<ChartConfigurationTestItem>
    {
        #region Members

        /// <summary>
        /// Shared by every instance and assigned only in the static constructor, so it is already
        /// set when any instance method runs.
        /// </summary>
        private static ChartConfigurationTestItemRepository repository;

        #endregion

        /// <summary>
        /// Static constructor that creates the shared repository.
        /// </summary>
        static ChartConfigurationTestItemDataController()
        {
            // The runtime runs this once, before the first instance is created, so every method
            // below uses the same repository built with this one string argument.
            repository = new ChartConfigurationTestItemRepository("Oblavan");
        }

        #region IDataController<ChartConfigurationTestItem> Members

        public ChartConfigurationTestItem GetOne(Int64 iD)
        {
            // Returns whatever the repository yields for this ID; no check or conversion is made
            // here.
            return repository.GetChartConfigurationTestItemByChartConfigurationTestItemID(iD);
        }


        public List<ChartConfigurationTestItem> GetMany(List<Int64> iD)
        {

            // Only a null list is rejected; an empty list passes and returns an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ChartConfigurationTestItem.GetMany.");
            }

            List<ChartConfigurationTestItem> l = new List<ChartConfigurationTestItem>();

            // One repository call per ID, in input order, so the result lines up index for index
            // with the input; a repeated ID is fetched again and appears twice.
            foreach (Int64 id in iD)
            {
                l.Add(repository.GetChartConfigurationTestItemByChartConfigurationTestItemID(id));
            }

            return l;
        }

        /// <summary>
        /// Returns the repository's full list, with no filtering or paging done here.
        /// </summary>
        public List<ChartConfigurationTestItem> GetAll()
        {
            return repository.GetAllFromChartConfigurationTestItem();
        }


        public List<ChartConfigurationTestItem> GetManyByIDs(String strXMLIDs, String fieldName)
        {
            // Null and empty strings both throw here; fieldName is passed on without any check.
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for ChartConfigurationTestItemDataController.GetManyByIDs.");
            }

            return repository.GetManyChartConfigurationTestItemByIDs(strXMLIDs, fieldName);
        }


        public ChartConfigurationTestItem InsertOne(ChartConfigurationTestItem domainObject)
        {
            // The same object is returned, so if the repository writes any values back to it
            // during Add, the caller sees them.
            repository.Add(domainObject);

            return domainObject;
        }

        public List<ChartConfigurationTestItem> InsertMany(List<ChartConfigurationTestItem> domainObject)
        {
            // Builds a new list holding the same object references in input order. A null input
            // list makes the foreach throw NullReferenceException, and if Add fails partway, the
            // earlier items have already gone to the repository.
            List<ChartConfigurationTestItem> l = new List<ChartConfigurationTestItem>();
            foreach (ChartConfigurationTestItem chartConfigurationTestItem in domainObject)
            {
                repository.Add(chartConfigurationTestItem);

                l.Add(chartConfigurationTestItem);
            }

            return l;
        }


        /// <summary>
        /// Writes the object through repository.Save; unlike InsertOne, it returns nothing.
        /// </summary>
        public void UpdateOne(ChartConfigurationTestItem domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ChartConfigurationTestItem> domainObject)
        {
            // Each item is saved in its own repository call, in list order. Nothing here groups
            // the calls, so a failure stops the loop after the earlier items have already been
            // saved.
            foreach (ChartConfigurationTestItem chartConfigurationTestItem in domainObject)
            {
                repository.Save(chartConfigurationTestItem);
            }
        }

        public void DeleteOne(ChartConfigurationTestItem domainObject)
        {
            // Only the ID is used, so the object's other fields have no effect on which record is
            // removed.
            repository.Remove(domainObject.ChartConfigurationTestItemID);
        }

        public void DeleteMany(List<ChartConfigurationTestItem> domainObject)
        {
            // Removes by ID in list order; a null list throws on the foreach, and a failure
            // partway leaves the earlier removals already requested.
            foreach (ChartConfigurationTestItem chartConfigurationTestItem in domainObject)
            {
                repository.Remove(chartConfigurationTestItem.ChartConfigurationTestItemID);
            }
        }


        public List<ChartConfigurationTestItem> ProcessManyChartConfigurationTestItemXML(List<ChartConfigurationTestItem> items)
        {
            // The root opening tag comes from the constructor, not from AppendLine, so the first
            // item tag follows it on the same line. An empty list yields only the opening and
            // closing root tags.
            StringBuilder sb = new StringBuilder("<ChartConfigurationTestItems>");
            foreach (ChartConfigurationTestItem chartconfigurationtestitem in items)
            {
                sb.AppendLine("<ChartConfigurationTestItem>");
                // ChartConfigurationTestItemID, ChartConfigurationID and StandardID are written
                // with plain ToString. They get neither a HasValue check nor
                // Global.ReplaceSepciaCharacterXML.
                sb.AppendLine("<ChartConfigurationTestItemID>" + chartconfigurationtestitem.ChartConfigurationTestItemID.ToString() + "</ChartConfigurationTestItemID>");
                sb.AppendLine("<ChartConfigurationID>" + chartconfigurationtestitem.ChartConfigurationID.ToString() + "</ChartConfigurationID>");
                // Each string field passes through Global.ReplaceSepciaCharacterXML before it is
                // placed between its tags.
                sb.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.DigestCode) + "</DigestCode>");
                sb.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ElementSymbol) + "</ElementSymbol>");

                // Every nullable field uses this pattern: with no value it writes an empty element
                // such as <UnitID></UnitID>, and otherwise it writes the text of its Value between
                // the tags.
                if (!chartconfigurationtestitem.UnitID.HasValue)
                {
                    sb.AppendLine("<UnitID></UnitID>");
                }
                else
                {
                    sb.AppendLine("<UnitID>" + chartconfigurationtestitem.UnitID.Value.ToString() + "</UnitID>");
                }
                sb.AppendLine("<ARV>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ARV) + "</ARV>");
                sb.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.DisplayFormat) + "</DisplayFormat>");
                sb.AppendLine("<CenterLimitValue>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.CenterLimitValue) + "</CenterLimitValue>");
                sb.AppendLine("<SigmaValue>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.SigmaValue) + "</SigmaValue>");
                sb.AppendLine("<WarningLimit1>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.WarningLimit1) + "</WarningLimit1>");
                sb.AppendLine("<WarningLimit2>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.WarningLimit2) + "</WarningLimit2>");
                sb.AppendLine("<ControlLimit1>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ControlLimit1) + "</ControlLimit1>");
                sb.AppendLine("<ControlLimit2>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ControlLimit2) + "</ControlLimit2>");
                sb.AppendLine("<ChartValue>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ChartValue) + "</ChartValue>");
                sb.AppendLine("<TransformationExpression>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.TransformationExpression) + "</TransformationExpression>");
                sb.AppendLine("<EWFactor>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.EWFactor) + "</EWFactor>");
                sb.AppendLine("<StandardID>" + chartconfigurationtestitem.StandardID.ToString() + "</StandardID>");
                sb.AppendLine("<Repeatability>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.Repeatability) + "</Repeatability>");
                sb.AppendLine("<Reproducibility>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.Reproducibility) + "</Reproducibility>");
                sb.AppendLine("<LabSigma>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.LabSigma) + "</LabSigma>");
                sb.AppendLine("<LabSigmaDeterminationLevel>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.LabSigmaDeterminationLevel) + "</LabSigmaDeterminationLevel>");
                sb.AppendLine("<RatDeterminationLevel>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.RatDeterminationLevel) + "</RatDeterminationLevel>");
                sb.AppendLine("<ToleranceLimit1>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ToleranceLimit1) + "</ToleranceLimit1>");
                sb.AppendLine("<ToleranceLimit2>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ToleranceLimit2) + "</ToleranceLimit2>");
                sb.AppendLine("<AlphaTCritical>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.AlphaTCritical) + "</AlphaTCritical>");
                sb.AppendLine("<AlphaFCritical>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.AlphaFCritical) + "</AlphaFCritical>");
                sb.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ReportedName) + "</ReportedName>");
                sb.AppendLine("<STDError>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.STDError) + "</STDError>");

                if (!chartconfigurationtestitem.Active.HasValue)
                {
                    sb.AppendLine("<Active></Active>");
                }
                else
                {
                    sb.AppendLine("<Active>" + chartconfigurationtestitem.Active.Value.ToString() + "</Active>");
                }

                if (!chartconfigurationtestitem.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + chartconfigurationtestitem.Flags.Value.ToString() + "</Flags>");
                }

                if (!chartconfigurationtestitem.ControlStrategyID.HasValue)
                {
                    sb.AppendLine("<ControlStrategyID></ControlStrategyID>");
                }
                else
                {
                    sb.AppendLine("<ControlStrategyID>" + chartconfigurationtestitem.ControlStrategyID.Value.ToString() + "</ControlStrategyID>");
                }
                sb.AppendLine("<OptionConfig>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.OptionConfig) + "</OptionConfig>");
                sb.AppendLine("<RuleConfig>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.RuleConfig) + "</RuleConfig>");
                sb.AppendLine("<PrecisionParameterConfig>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.PrecisionParameterConfig) + "</PrecisionParameterConfig>");

                if (!chartconfigurationtestitem.Sequence.HasValue)
                {
                    sb.AppendLine("<Sequence></Sequence>");
                }
                else
                {
                    sb.AppendLine("<Sequence>" + chartconfigurationtestitem.Sequence.Value.ToString() + "</Sequence>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.CreatedBy) + "</CreatedBy>");

                if (!chartconfigurationtestitem.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // "hh" with "tt" is a 12-hour clock plus an AM/PM marker taken from the
                    // invariant culture. For example, 14:05:09 on 3 March 2021 becomes "2021-03-03
                    // 02:05:09 PM".
                    sb.AppendLine("<CreatedOn>" + chartconfigurationtestitem.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.LastUpdatedBy) + "</LastUpdatedBy>");

                if (!chartconfigurationtestitem.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses the same 12-hour pattern as CreatedOn, so morning and afternoon times
                    // differ only by the AM or PM marker.
                    sb.AppendLine("<LastUpdatedOn>" + chartconfigurationtestitem.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                // ActionRequired is a string, not a nullable value, so String.IsNullOrEmpty is the
                // test here; null and empty both produce <ActionRequired></ActionRequired>.
                if (String.IsNullOrEmpty(chartconfigurationtestitem.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired goes through Global.ReplaceSepciaCharacterXML, like
                    // the other string fields.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(chartconfigurationtestitem.ActionRequired) + "</ActionRequired>");
                }
                // Closes one item element. Each list entry gives one element, with its fields
                // always in the order written above.
                sb.AppendLine("</ChartConfigurationTestItem>");

            }
            // AppendLine adds a line break after each tag, so every element apart from the first
            // item tag sits on its own line.
            sb.AppendLine("</ChartConfigurationTestItems>");
            // The whole batch goes to the repository as one string in one call; the returned list
            // comes from the repository, not from the items passed in.
            return repository.ProcessManyChartConfigurationTestItemXML(sb.ToString());
        }

        public List<ChartConfigurationTestItem> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            // Unboxes slot 0 of SearchObjects: a null slot gives null, while a boxed value of any
            // type other than Boolean throws InvalidCastException.
            Boolean? Active = (Boolean?)domainObject.SearchObjects[0];

            // The slots are read by position and must exist: SearchInts needs at least 15 entries,
            // SearchStrings 13 and SearchBigInts 2, or the indexing throws. The caller and this
            // method must agree on what each index means.
            int? idsearchmethod = domainObject.SearchInts[0];
            int? strsearchmethoddigestcode = domainObject.SearchInts[1];
            int? strsearchmethodelementsymbol = domainObject.SearchInts[2];
            int? s8searchmehod = domainObject.SearchInts[3];
            int? s9searchmehod = domainObject.SearchInts[4];
            int? s10searchmehod = domainObject.SearchInts[5];
            int? s11searchmehod = domainObject.SearchInts[6];
            int? s12searchmehod = domainObject.SearchInts[7];
            int? s13searchmehod = domainObject.SearchInts[8];
            int? s14searchmehod = domainObject.SearchInts[9];
            int? s15searchmehod = domainObject.SearchInts[10];
            int? s16searchmehod = domainObject.SearchInts[11];
            int? s17searchmehod = domainObject.SearchInts[12];
            int? flagssearchmethod = domainObject.SearchInts[13];
            int? intOptional1searchmethod = domainObject.SearchInts[14];

            // String slot 0 pairs with match code slot 1, string slot 1 with code slot 2, and
            // string slots 2 to 11 with code slots 3 to 12. Slot 12, s20, has no code and is
            // passed on as it is.
            String strdigestcode = domainObject.SearchStrings[0];
            String strelementsymbol = domainObject.SearchStrings[1];
            String strOptional2 = domainObject.SearchStrings[2];
            String strOptional3 = domainObject.SearchStrings[3];
            String strOptional4 = domainObject.SearchStrings[4];
            String strOptional5 = domainObject.SearchStrings[5];
            String strOptional6 = domainObject.SearchStrings[6];
            String strOptional7 = domainObject.SearchStrings[7];
            String strOptional8 = domainObject.SearchStrings[8];
            String strOptional9 = domainObject.SearchStrings[9];
            String strOptional10 = domainObject.SearchStrings[10];
            String strOptional11 = domainObject.SearchStrings[11];
            String s20 = domainObject.SearchStrings[12];

            Int64? idfrom = domainObject.SearchBigInts[0];
            Int64? idto = domainObject.SearchBigInts[1];

            // The arguments follow the repository's parameter order, not slot order. The ID range
            // comes first, idsearchmethod from int slot 0 goes fifth, and the flags and
            // optional-int codes follow Active. Reordering them here would send values to the
            // wrong filters.
            return repository.GetChartConfigurationTestItemSearch(
                        idfrom,
                        idto,
                        SearchHelper.StringOp(strsearchmethoddigestcode, strdigestcode),
                        SearchHelper.StringOp(strsearchmethodelementsymbol, strelementsymbol),

                        idsearchmethod,
                        SearchHelper.StringOp(s8searchmehod, strOptional2),
                        SearchHelper.StringOp(s9searchmehod, strOptional3),
                        SearchHelper.StringOp(s10searchmehod, strOptional4),
                        SearchHelper.StringOp(s11searchmehod, strOptional5),
                        SearchHelper.StringOp(s12searchmehod, strOptional6),
                        SearchHelper.StringOp(s13searchmehod, strOptional7),
                        SearchHelper.StringOp(s14searchmehod, strOptional8),
                        SearchHelper.StringOp(s15searchmehod, strOptional9),
                        SearchHelper.StringOp(s16searchmehod, strOptional10),
                        SearchHelper.StringOp(s17searchmehod, strOptional11),    
                        Active,
                        flagssearchmethod,
                        intOptional1searchmethod,
                        s20
                        );
        }

        #endregion
    }
}
