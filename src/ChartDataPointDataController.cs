/*
 * Passes ChartDataPoint records between callers and a repository. The single-record and list
 * methods forward to one shared repository, and the list methods loop the single-record calls.
 * ProcessManyChartDataPointXML writes a whole list as one XML string for a single repository call.
 * SearchByChartSetID and Search both end in the same 18-argument GetChartDataPointSearch call.
 * SearchByChartSetID fills only the chart data and chart set slots, while Search fills every slot
 * from the positional arrays of a WCFSearchParameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChartDataPointDataController : IDALDataBigIntController<ChartDataPoint>
    {
        /// <summary>
        /// Static, so all instances of this controller use this one repository object.
        /// </summary>
        private static ChartDataPointRepository repository = new ChartDataPointRepository("Oblavan");
        /// <summary>
        /// Serializes each item as a ChartDataPoint element, with its fields as children in a fixed
        /// order. It sends the document to the repository once and returns the repository's list,
        /// not the input list.
        /// </summary>
        public List<ChartDataPoint> ProcessManyChartDataPointXML(List<ChartDataPoint> items)
        {
            // The root tag comes from the constructor, so the first item's start tag shares its
            // line. Whitespace between tags does not change the XML content.
            StringBuilder sbXmlMulti = new StringBuilder("<ChartDataPoints>");
            foreach(ChartDataPoint x in items)
            {
                sbXmlMulti.AppendLine("<ChartDataPoint>");
                sbXmlMulti.AppendLine("<ChartDataPointID>" + x.ChartDataPointID.ToString() + "</ChartDataPointID>");
                // This is the common nullable pattern: a missing value writes an empty element, so
                // the element is still present.
                if (!x.ChartDataID.HasValue)
                {
                    sbXmlMulti.AppendLine("<ChartDataID>" + "</ChartDataID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<ChartDataID>" + x.ChartDataID.Value.ToString() + "</ChartDataID>");
                }
                if (!x.ChartSetID.HasValue)
                {
                    sbXmlMulti.AppendLine("<ChartSetID>" + "</ChartSetID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<ChartSetID>" + x.ChartSetID.Value.ToString() + "</ChartSetID>");
                }
                sbXmlMulti.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(x.Description) + "</Description>");
                if (!x.Sequence.HasValue)
                {
                    sbXmlMulti.AppendLine("<Sequence>" + "</Sequence>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<Sequence>" + x.Sequence.Value.ToString() + "</Sequence>");
                }
                // Unlike the common pattern, a null Value leaves the Value element out of the item
                // entirely. PreTreatedValue, DeltaValue, PreTreatedDeltaValue, ZscoreValue,
                // EWMAValue, ZoneTypeID and StandardID below behave the same way.
                if (x.Value.HasValue)
                {
                    // Value is written with the invariant culture, so the decimal separator is
                    // always a dot.
                    sbXmlMulti.AppendLine("<Value>" + x.Value.Value.ToString(CultureInfo.InvariantCulture) + "</Value>");
                }
                // Formatted text fields are always written, after passing through
                // Global.ReplaceSepciaCharacterXML.
                sbXmlMulti.AppendLine("<FormatedValue>" + Global.ReplaceSepciaCharacterXML(x.FormatedValue) + "</FormatedValue>");
                // TransformedValue keeps the empty-element pattern, while Value just above leaves
                // its element out when null.
                if (!x.TransformedValue.HasValue)
                {
                    sbXmlMulti.AppendLine("<TransformedValue>" + "</TransformedValue>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<TransformedValue>" + x.TransformedValue.Value.ToString(CultureInfo.InvariantCulture) + "</TransformedValue>");
                }
                sbXmlMulti.AppendLine("<FormatedTransformedValue>" + Global.ReplaceSepciaCharacterXML(x.FormatedTransformedValue) + "</FormatedTransformedValue>");
                if (x.PreTreatedValue.HasValue)
                {
                    sbXmlMulti.AppendLine("<PreTreatedValue>" + x.PreTreatedValue.Value.ToString(CultureInfo.InvariantCulture) + "</PreTreatedValue>");
                }
                sbXmlMulti.AppendLine("<FormatedPreTreatedValue>" + Global.ReplaceSepciaCharacterXML(x.FormatedPreTreatedValue) + "</FormatedPreTreatedValue>");
                if (x.DeltaValue.HasValue)
                {
                    sbXmlMulti.AppendLine("<DeltaValue>" + x.DeltaValue.Value.ToString(CultureInfo.InvariantCulture) + "</DeltaValue>");
                }
                sbXmlMulti.AppendLine("<FormattedDeltaValue>" + Global.ReplaceSepciaCharacterXML(x.FormattedDeltaValue) + "</FormattedDeltaValue>");
                if (x.PreTreatedDeltaValue.HasValue)
                {
                    sbXmlMulti.AppendLine("<PreTreatedDeltaValue>" + x.PreTreatedDeltaValue.Value.ToString(CultureInfo.InvariantCulture) + "</PreTreatedDeltaValue>");
                }
                sbXmlMulti.AppendLine("<FormattedPreTreatedDeltaValue>" + Global.ReplaceSepciaCharacterXML(x.FormattedPreTreatedDeltaValue) + "</FormattedPreTreatedDeltaValue>");
                if (x.ZscoreValue.HasValue)
                {
                    sbXmlMulti.AppendLine("<ZscoreValue>" + x.ZscoreValue.Value.ToString(CultureInfo.InvariantCulture) + "</ZscoreValue>");
                }
                if (x.EWMAValue.HasValue)
                {
                    sbXmlMulti.AppendLine("<EWMAValue>" + x.EWMAValue.Value.ToString(CultureInfo.InvariantCulture) + "</EWMAValue>");
                }
                sbXmlMulti.AppendLine("<FormatedEWMAValue>" + Global.ReplaceSepciaCharacterXML(x.FormatedEWMAValue) + "</FormatedEWMAValue>");
                // ZoneTypeID is written only when it has a value, so a reader sees no ZoneTypeID
                // element rather than an empty one.
                if (x.ZoneTypeID.HasValue)
                {
                    sbXmlMulti.AppendLine("<ZoneTypeID>" + x.ZoneTypeID.Value.ToString() + "</ZoneTypeID>");
                }
                if (!x.ResultID.HasValue)
                {
                    sbXmlMulti.AppendLine("<ResultID>" + "</ResultID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<ResultID>" + x.ResultID.Value.ToString() + "</ResultID>");
                }
                if (!x.SampleID.HasValue)
                {
                    sbXmlMulti.AppendLine("<SampleID>" + "</SampleID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<SampleID>" + x.SampleID.Value.ToString() + "</SampleID>");
                }
                if (!x.TestedDateTime.HasValue)
                {
                    sbXmlMulti.AppendLine("<TestedDateTime>" + "</TestedDateTime>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<TestedDateTime>" + x.TestedDateTime.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</TestedDateTime>");
                }
                sbXmlMulti.AppendLine("<TestedBy>" + Global.ReplaceSepciaCharacterXML(x.TestedBy) + "</TestedBy>");
                if (!x.ParentRecordID.HasValue)
                {
                    sbXmlMulti.AppendLine("<ParentRecordID>" + "</ParentRecordID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<ParentRecordID>" + x.ParentRecordID.Value.ToString() + "</ParentRecordID>");
                }

                // bool.ToString writes True or False.
                if (!x.IsOutlier.HasValue)
                {
                    sbXmlMulti.AppendLine("<IsOutlier>" + "</IsOutlier>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<IsOutlier>" + x.IsOutlier.Value.ToString() + "</IsOutlier>");
                }
                sbXmlMulti.AppendLine("<AcceptanceReferenceValue>" + Global.ReplaceSepciaCharacterXML(x.AcceptanceReferenceValue) + "</AcceptanceReferenceValue>");
                if (!x.LIMSVersion.HasValue)
                {
                    sbXmlMulti.AppendLine("<LIMSVersion>" + "</LIMSVersion>");
                }
                else
                {
                    // LIMSVersion is formatted with the invariant culture, like the measured
                    // values. The other ids and counts use plain ToString.
                    sbXmlMulti.AppendLine("<LIMSVersion>" + x.LIMSVersion.Value.ToString(CultureInfo.InvariantCulture) + "</LIMSVersion>");
                }
                if (!x.DataPointType.HasValue)
                {
                    sbXmlMulti.AppendLine("<DataPointType>" + "</DataPointType>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<DataPointType>" + x.DataPointType.Value.ToString() + "</DataPointType>");
                }
                if (!x.ChartStatusID.HasValue)
                {
                    sbXmlMulti.AppendLine("<ChartStatusID>" + "</ChartStatusID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<ChartStatusID>" + x.ChartStatusID.Value.ToString() + "</ChartStatusID>");
                }
                // StandardID is left out when null, unlike ChartStatusID just above it.
                if (x.StandardID.HasValue)
                {
                    sbXmlMulti.AppendLine("<StandardID>" + x.StandardID.Value.ToString() + "</StandardID>");
                }
                if (!x.Active.HasValue)
                {
                    sbXmlMulti.AppendLine("<Active>" + "</Active>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<Active>" + x.Active.Value.ToString() + "</Active>");
                }
                if (!x.Flags.HasValue)
                {
                    sbXmlMulti.AppendLine("<Flags>" + "</Flags>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<Flags>" + x.Flags.Value.ToString() + "</Flags>");
                }
                if (!x.CreatedOn.HasValue)
                {
                    sbXmlMulti.AppendLine("<CreatedOn>" + "</CreatedOn>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<CreatedOn>" + x.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sbXmlMulti.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(x.CreatedBy) + "</CreatedBy>");
                if (!x.LastUpdatedOn.HasValue)
                {
                    sbXmlMulti.AppendLine("<LastUpdatedOn>" + "</LastUpdatedOn>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<LastUpdatedOn>" + x.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sbXmlMulti.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(x.LastUpdatedBy) + "</LastUpdatedBy>");
                sbXmlMulti.AppendLine("<RuleViolation>" + Global.ReplaceSepciaCharacterXML(x.RuleViolation) + "</RuleViolation>");
                if (!x.ViolationFlags.HasValue)
                {
                    sbXmlMulti.AppendLine("<ViolationFlags>" + "</ViolationFlags>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<ViolationFlags>" + x.ViolationFlags.Value.ToString() + "</ViolationFlags>");
                }
                // Null and empty ActionRequired both give an empty element. A non-empty value is
                // inserted through the escaping helper.
                if (string.IsNullOrEmpty(x.ActionRequired))
                {
                    sbXmlMulti.AppendLine("<ActionRequired>" + "</ActionRequired>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(x.ActionRequired) + "</ActionRequired>");
                }
                sbXmlMulti.AppendLine("</ChartDataPoint>");
            }
            // An empty items list still produces a root with no children, and that document is
            // still sent to the repository.
            sbXmlMulti.AppendLine("</ChartDataPoints>");
            return (repository.ProcessManyChartDataPointXML(sbXmlMulti.ToString()));
        }
        /// <summary>
        /// The repository takes chartDataId second and ChartSetID third, the reverse of this
        /// method's parameter order. Those are the slots Search fills from SearchBigInts[1] and
        /// SearchBigInts[2]. A null argument leaves that filter unset, and Active is not filtered
        /// here.
        /// </summary>
        public List<ChartDataPoint> SearchByChartSetID(long? ChartSetID, long? chartDataId)
        {
            return (repository.GetChartDataPointSearch(null, chartDataId, ChartSetID, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null));
        }
        /// <summary>
        /// The string is handed to the repository unchanged. It is not parsed or checked here.
        /// </summary>
        public List<ChartDataPoint> GetByChartDataPointIDs(string chartDataPointIdsInJson)
        {
            return (repository.GetChartDataPointsByChartDataPointIds(chartDataPointIdsInJson));
        }
        public ChartDataPoint GetOne(long iD)
        {
            return (repository.GetChartDataPointByChartDataPointID(iD));
        }
        /// <summary>
        /// Makes one repository lookup per id, in input order, so a duplicate id gives a repeated
        /// result. An empty list returns empty, and a null list throws.
        /// </summary>
        public List<ChartDataPoint> GetMany(List<long> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for ChartDataPoint.GetMany.");
            List<ChartDataPoint> returnResult = new List<ChartDataPoint>();
            foreach (long x in iD)
            {
                returnResult.Add(repository.GetChartDataPointByChartDataPointID(x));
            }
            return (returnResult);
        }
        public List<ChartDataPoint> GetAll()
        {
            return (repository.GetAllFromChartDataPoint());
        }
        /// <summary>
        /// Returns the caller's own object, so any change the repository's Add makes to it shows
        /// through.
        /// </summary>
        public ChartDataPoint InsertOne(ChartDataPoint domainObject)
        {
            repository.Add(domainObject);
            return (domainObject);
        }
        /// <summary>
        /// Each Add happens before the next item is tried. A failure part way through leaves the
        /// earlier items added.
        /// </summary>
        public List<ChartDataPoint> InsertMany(List<ChartDataPoint> domainObject)
        {
            List<ChartDataPoint> returnResult = new List<ChartDataPoint>();
            foreach (ChartDataPoint x in domainObject)
            {
                repository.Add(x);
                returnResult.Add(x);
            }
            return (returnResult);
        }
        public void UpdateOne(ChartDataPoint domainObject)
        {
            repository.Save(domainObject);
            return;
        }
        /// <summary>
        /// Saves items one by one. Saves completed before a failure are not undone here.
        /// </summary>
        public void UpdateMany(List<ChartDataPoint> domainObject)
        {
            foreach (ChartDataPoint x in domainObject)
            {
                repository.Save(x);
            }
            return;
        }
        /// <summary>
        /// Only ChartDataPointID is used to choose what is removed.
        /// </summary>
        public void DeleteOne(ChartDataPoint domainObject)
        {
            repository.Remove(domainObject.ChartDataPointID);
            return;
        }
        public void DeleteMany(List<ChartDataPoint> domainObject)
        {
            foreach (ChartDataPoint x in domainObject)
            {
                repository.Remove(x.ChartDataPointID);
            }
            return;
        }
        /// <summary>
        /// Unpacks filters by fixed index. SearchInts needs 9 entries, SearchStrings 3,
        /// SearchBigInts 6, SearchDates 1 and SearchObjects 1, or the indexing throws.
        /// </summary>
        public List<ChartDataPoint> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool, or this cast throws.
            bool? sActive = (bool?)(domainObject.SearchObjects[(0)]);
            int? sSearchInt1 = domainObject.SearchInts[(0)];
            int? sSearchInt2 = domainObject.SearchInts[(1)];
            int? sSearchInt3 = domainObject.SearchInts[(2)];
            int? sSearchInt4 = domainObject.SearchInts[(3)];
            int? sSearchInt5 = domainObject.SearchInts[(4)];
            int? sSearchInt6 = domainObject.SearchInts[(5)];
            int? sSearchInt7 = domainObject.SearchInts[(6)];
            int? sSearchInt8 = domainObject.SearchInts[(7)];
            int? sSearchInt9 = domainObject.SearchInts[(8)];
            string sSearchString1 = domainObject.SearchStrings[(0)];
            string sSearchString2 = domainObject.SearchStrings[(1)];
            string sSearchString3 = domainObject.SearchStrings[(2)];
            long? sSearchBigInt1 = domainObject.SearchBigInts[(0)];
            long? sSearchBigInt2 = domainObject.SearchBigInts[(1)];
            long? sSearchBigInt3 = domainObject.SearchBigInts[(2)];
            long? sSearchBigInt4 = domainObject.SearchBigInts[(3)];
            long? sSearchBigInt5 = domainObject.SearchBigInts[(4)];
            long? sSearchBigInt6 = domainObject.SearchBigInts[(5)];
            // SearchDates[0] is the eighth repository argument, and it is the only date filter.
            DateTime? sSearchDate1 = domainObject.SearchDates[(0)];
            // The arguments follow the repository's order. For example, SearchInts[5] with
            // SearchStrings[0] becomes the fourth argument through SearchHelper.StringOp,
            // SearchInts[6] with SearchStrings[1] becomes the ninth, and SearchStrings[2] goes in
            // last on its own.
            return (repository.GetChartDataPointSearch(sSearchBigInt1, sSearchBigInt2, sSearchBigInt3, SearchHelper.StringOp(sSearchInt6, sSearchString1), sSearchInt1, sSearchBigInt4, sSearchBigInt5, sSearchDate1, SearchHelper.StringOp(sSearchInt7, sSearchString2), sSearchBigInt6, sSearchInt2, sSearchInt3, sSearchInt4, sActive, sSearchInt5, sSearchInt8, sSearchInt9, sSearchString3));
        }
    }
}
