/*
 * Builds ChartData records into calls on a repository and returns what the repository gives back.
 * The single-record read, insert, update and delete methods each pass straight through to the one
 * shared repository. The list methods repeat the single-record call for each item in order.
 * ProcessManyChartDataXML turns a whole list into one XML string and hands it to the repository in
 * a single call. Search unpacks the positional arrays of a WCFSearchParameter into the same
 * 23-argument repository search that GetChartDataByChartSetID fills mostly with nulls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the generic data controller contract for ChartData with long record keys, so
    /// GetOne, GetMany and the delete methods work with long ChartDataID values.
    /// </summary>
    public class ChartDataDataController : IDALDataBigIntController<ChartData>
    {
        /// <summary>
        /// Static, so every instance of this controller uses this one repository object, created
        /// once for the type.
        /// </summary>
        private static ChartDataRepository repository = new ChartDataRepository("Oblavan");
        /// <summary>
        /// ChartSetID goes in the second argument and Active in the nineteenth, the same slots
        /// Search fills from SearchBigInts[1] and SearchObjects[0]. Every other filter is null, so
        /// the search narrows results only by chart set and, when Active is not null, by the active
        /// flag.
        /// </summary>
        public List<ChartData> GetChartDataByChartSetID(long ChartSetID, bool? Active)
        {
            return (repository.GetChartDataSearch(null, ChartSetID, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, Active, null, null, null, null));
        }
        public ChartData GetOne(long iD)
        {
            return (repository.GetChartDataByChartDataID(iD));
        }
        /// <summary>
        /// Looks up each id with its own repository call and keeps the order of the input. A
        /// duplicate id is looked up twice and appears twice. An empty list returns an empty list,
        /// and only a null list is rejected.
        /// </summary>
        public List<ChartData> GetMany(List<long> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for ChartData.GetMany.");
            List<ChartData> returnResult = new List<ChartData>();
            foreach (long x in iD)
            {
                returnResult.Add(repository.GetChartDataByChartDataID(x));
            }
            return (returnResult);
        }
        public List<ChartData> GetAll()
        {
            return (repository.GetAllFromChartData());
        }
        /// <summary>
        /// Returns the same reference that was passed in, so any value the repository's Add sets on
        /// the object is visible to the caller.
        /// </summary>
        public ChartData InsertOne(ChartData domainObject)
        {
            repository.Add(domainObject);
            return (domainObject);
        }
        /// <summary>
        /// Adds items one at a time. If an Add throws part way through, the items before it have
        /// already been added, and this method does not undo them.
        /// </summary>
        public List<ChartData> InsertMany(List<ChartData> domainObject)
        {
            List<ChartData> returnResult = new List<ChartData>();
            foreach (ChartData x in domainObject)
            {
                repository.Add(x);
                returnResult.Add(x);
            }
            return (returnResult);
        }
        public void UpdateOne(ChartData domainObject)
        {
            repository.Save(domainObject);
            return;
        }
        /// <summary>
        /// Saves each item with its own call, in list order. A failure stops the loop but leaves
        /// the earlier saves in place.
        /// </summary>
        public void UpdateMany(List<ChartData> domainObject)
        {
            foreach (ChartData x in domainObject)
            {
                repository.Save(x);
            }
            return;
        }
        /// <summary>
        /// Only ChartDataID is read from the object, so the rest of its fields have no effect on
        /// the delete.
        /// </summary>
        public void DeleteOne(ChartData domainObject)
        {
            repository.Remove(domainObject.ChartDataID);
            return;
        }
        public void DeleteMany(List<ChartData> domainObject)
        {
            foreach (ChartData x in domainObject)
            {
                repository.Remove(x.ChartDataID);
            }
            return;
        }
        /// <summary>
        /// Writes one ChartData element per item, with each field as a child element in a fixed
        /// order, and sends the whole document to the repository in one call. The repository's
        /// result list is returned, not the input list.
        /// </summary>
        public List<ChartData> ProcessManyChartDataXML(List<ChartData> items)
        {
            // The root tag is put in the constructor, so the first child tag is appended on the
            // same line as the root. Line breaks between tags do not change the XML content.
            StringBuilder sbXmlMulti = new StringBuilder("<ChartDatas>");
            foreach (ChartData x in items)
            {
                sbXmlMulti.AppendLine("<ChartData>");
                // ChartDataID and ChartSetID are written directly, with no null check.
                sbXmlMulti.AppendLine("<ChartDataID>" + x.ChartDataID.ToString() + "</ChartDataID>");
                sbXmlMulti.AppendLine("<ChartSetID>" + x.ChartSetID.ToString() + "</ChartSetID>");
                // Text fields go through Global.ReplaceSepciaCharacterXML before being placed
                // between the tags, so a character such as < in a name does not break the
                // document.
                sbXmlMulti.AppendLine("<DataName>" + Global.ReplaceSepciaCharacterXML(x.DataName) + "</DataName>");
                // Each nullable number follows the same pattern: no value gives an empty element,
                // and a value is written with ToString. The element therefore appears for every
                // item either way.
                if (!x.Sequence.HasValue)
                {
                    sbXmlMulti.AppendLine("<Sequence>" + "</Sequence>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<Sequence>" + x.Sequence.Value.ToString() + "</Sequence>");
                }
                sbXmlMulti.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(x.ReportedName) + "</ReportedName>");
                sbXmlMulti.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(x.ElementSymbol) + "</ElementSymbol>");
                sbXmlMulti.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(x.DigestCode) + "</DigestCode>");
                if (!x.SchemeID.HasValue)
                {
                    sbXmlMulti.AppendLine("<SchemeID>" + "</SchemeID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<SchemeID>" + x.SchemeID.Value.ToString() + "</SchemeID>");
                }
                sbXmlMulti.AppendLine("<DiplayValueFormat>" + Global.ReplaceSepciaCharacterXML(x.DiplayValueFormat) + "</DiplayValueFormat>");
                if (!x.UnitID.HasValue)
                {
                    sbXmlMulti.AppendLine("<UnitID>" + "</UnitID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<UnitID>" + x.UnitID.Value.ToString() + "</UnitID>");
                }
                sbXmlMulti.AppendLine("<DisplayTransformValueFormat>" + Global.ReplaceSepciaCharacterXML(x.DisplayTransformValueFormat) + "</DisplayTransformValueFormat>");
                sbXmlMulti.AppendLine("<DisplayPTValueFormat>" + Global.ReplaceSepciaCharacterXML(x.DisplayPTValueFormat) + "</DisplayPTValueFormat>");
                sbXmlMulti.AppendLine("<DisplayDeltaValueFormat>" + Global.ReplaceSepciaCharacterXML(x.DisplayDeltaValueFormat) + "</DisplayDeltaValueFormat>");
                sbXmlMulti.AppendLine("<DisplayEWMAValueFormat>" + Global.ReplaceSepciaCharacterXML(x.DisplayEWMAValueFormat) + "</DisplayEWMAValueFormat>");
                if (!x.DataInstance.HasValue)
                {
                    sbXmlMulti.AppendLine("<DataInstance>" + "</DataInstance>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<DataInstance>" + x.DataInstance.Value.ToString() + "</DataInstance>");
                }
                sbXmlMulti.AppendLine("<TransformExpression>" + Global.ReplaceSepciaCharacterXML(x.TransformExpression) + "</TransformExpression>");
                if (!x.DivisionID.HasValue)
                {
                    sbXmlMulti.AppendLine("<DivisionID>" + "</DivisionID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<DivisionID>" + x.DivisionID.Value.ToString() + "</DivisionID>");
                }
                if (!x.LocationID.HasValue)
                {
                    sbXmlMulti.AppendLine("<LocationID>" + "</LocationID>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<LocationID>" + x.LocationID.Value.ToString() + "</LocationID>");
                }
                if (!x.Active.HasValue)
                {
                    sbXmlMulti.AppendLine("<Active>" + "</Active>");
                }
                else
                {
                    // bool.ToString writes True or False with a capital first letter.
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
                    // The hh pattern is a 12-hour clock with an AM/PM designator from the invariant
                    // culture. For example, 14:05:09 is written as 02:05:09 PM.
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
                // Null and empty ActionRequired are treated the same way and both give an empty
                // element. A non-empty value is passed through the escaping helper.
                if (string.IsNullOrEmpty(x.ActionRequired))
                {
                    sbXmlMulti.AppendLine("<ActionRequired>" + "</ActionRequired>");
                }
                else
                {
                    sbXmlMulti.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(x.ActionRequired) + "</ActionRequired>");
                }
                sbXmlMulti.AppendLine("</ChartData>");
            }
            // With an empty items list, the result is just the root start and end tags, and that
            // document is still sent to the repository.
            sbXmlMulti.AppendLine("</ChartDatas>");
            return (repository.ProcessManyChartDataXML(sbXmlMulti.ToString()));
        }
        /// <summary>
        /// Reads filters by fixed position from the arrays in the parameter object. SearchInts
        /// needs at least 19 entries, SearchStrings at least 11, SearchBigInts at least 2 and
        /// SearchObjects at least 1, or the indexing throws.
        /// </summary>
        public List<ChartData> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool. Any other type makes this cast throw.
            bool? sActive = (bool?)(domainObject.SearchObjects[(0)]);
            int? sSearchInt1 = domainObject.SearchInts[(0)];
            int? sSearchInt2 = domainObject.SearchInts[(1)];
            int? sSearchInt3 = domainObject.SearchInts[(2)];
            int? sSearchInt4 = domainObject.SearchInts[(3)];
            int? sSearchInt5 = domainObject.SearchInts[(4)];
            int? sSearchInt6 = domainObject.SearchInts[(5)];
            int? sSearchInt7 = domainObject.SearchInts[(6)];
            // SearchInts[7] through SearchInts[17] are paired with SearchStrings[0] through
            // SearchStrings[9] in the repository call. Each pair goes through
            // SearchHelper.StringOp.
            int? sSearchInt8 = domainObject.SearchInts[(7)];
            int? sSearchInt9 = domainObject.SearchInts[(8)];
            int? sSearchInt10 = domainObject.SearchInts[(9)];
            int? sSearchInt11 = domainObject.SearchInts[(10)];
            int? sSearchInt12 = domainObject.SearchInts[(11)];
            int? sSearchInt13 = domainObject.SearchInts[(12)];
            int? sSearchInt14 = domainObject.SearchInts[(13)];
            int? sSearchInt15 = domainObject.SearchInts[(14)];
            int? sSearchInt16 = domainObject.SearchInts[(15)];
            int? sSearchInt17 = domainObject.SearchInts[(16)];
            int? sSearchInt18 = domainObject.SearchInts[(17)];
            int? sSearchInt19 = domainObject.SearchInts[(18)];
            string sSearchString1 = domainObject.SearchStrings[(0)];
            string sSearchString2 = domainObject.SearchStrings[(1)];
            string sSearchString3 = domainObject.SearchStrings[(2)];
            string sSearchString4 = domainObject.SearchStrings[(3)];
            string sSearchString5 = domainObject.SearchStrings[(4)];
            string sSearchString6 = domainObject.SearchStrings[(5)];
            string sSearchString7 = domainObject.SearchStrings[(6)];
            string sSearchString8 = domainObject.SearchStrings[(7)];
            string sSearchString9 = domainObject.SearchStrings[(8)];
            string sSearchString10 = domainObject.SearchStrings[(9)];
            // SearchStrings[10] is passed to the repository directly as the last argument, with no
            // paired int.
            string sSearchString11 = domainObject.SearchStrings[(10)];
            long? sSearchBigInt1 = domainObject.SearchBigInts[(0)];
            long? sSearchBigInt2 = domainObject.SearchBigInts[(1)];
            // The order here must match the repository's parameter list. For example,
            // SearchStrings[0] with SearchInts[7] is the third argument, and sSearchInt5 is cast
            // to short?, so callers need to keep it within the short range.
            return (repository.GetChartDataSearch(sSearchBigInt1, sSearchBigInt2, SearchHelper.StringOp(sSearchInt8, sSearchString1), sSearchInt1, SearchHelper.StringOp(sSearchInt9, sSearchString2), SearchHelper.StringOp(sSearchInt10, sSearchString3), SearchHelper.StringOp(sSearchInt11, sSearchString4), sSearchInt2, SearchHelper.StringOp(sSearchInt12, sSearchString5), sSearchInt3, SearchHelper.StringOp(sSearchInt13, sSearchString6), SearchHelper.StringOp(sSearchInt14, sSearchString7), SearchHelper.StringOp(sSearchInt15, sSearchString8), SearchHelper.StringOp(sSearchInt16, sSearchString9), sSearchInt4, SearchHelper.StringOp(sSearchInt17, sSearchString10), ((short?)(sSearchInt5)), sSearchInt6, sActive, sSearchInt7, sSearchInt18, sSearchInt19, sSearchString11));
        }
    }
}
