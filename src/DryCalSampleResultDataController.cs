/*
 * Exposes DryCalSampleResult records, keyed by long, through one shared static repository. The
 * single-row get, insert, update and delete methods forward directly to it. The batch variants
 * loop over a list and make one single-row repository call per element, in list order, and deletes
 * use only the key. There are two XML paths. ProcessManyDryCalSampleResultsXMLString forwards
 * caller-built XML unchanged. ProcessManyDryCalSampleResultsXML builds the document from objects
 * and then calls the same repository method, so both reach the store in one batch call. Search
 * unpacks positional slots from a WCFSearchParameter into the repository's filter arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the long-keyed controller contract, so keys reach the repository without
    /// narrowing, unlike the Int16 casts in the division controller.
    /// </summary>
    public class DryCalSampleResultDataController : IDALDataBigIntController<DryCalSampleResult>
    {
        /// <summary>
        /// A single repository for every instance and thread, assigned only by the static
        /// constructor before the first member is used.
        /// </summary>
        static DryCalSampleResultRepository repository;
        static DryCalSampleResultDataController()
        {
            // Uses the same fixed string argument as the other controllers, so none of them takes
            // its repository setting from a caller.
            repository = new DryCalSampleResultRepository("Oblavan");
        }
        /// <summary>
        /// Gets A Single DryCalSampleResult By Key
        /// </summary>
        /// <param name="iD">DryCalSampleResult Key</param>
        /// <returns>DryCalSampleResult</returns>
        public DryCalSampleResult GetOne(long iD)
        {
            // Returns the repository's result as is; the outcome for an unknown key is decided
            // there.
            return repository.GetDryCalSampleResultByDryCalSampleResultID(iD);
        }
        /// <summary>
        /// Get Multiple DryCalSampleResults By Key
        /// </summary>
        /// <param name="iD">List of DryCalSampleResult Keys</param>
        /// <returns>List of DryCalSampleResults</returns>
        public List<DryCalSampleResult> GetMany(List<long> iD)
        {
            // A null list throws a plain Exception. An empty list returns an empty result without
            // touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for DryCalSampleResult.GetMany.");
            }

            List<DryCalSampleResult> ret = new List<DryCalSampleResult>();
            // Makes one repository call per key, preserving order and duplicates, so result
            // position i matches key position i. Keys {7, 7} give two lookups and two entries.
            foreach (long thisID in iD)
            {
                var toAdd = repository.GetDryCalSampleResultByDryCalSampleResultID(thisID);
                ret.Add(toAdd);
            }
            return ret;
        }
        /// <summary>
        /// Get All DryCalSampleResults
        /// </summary>
        /// <returns>List of DryCalSampleResults</returns>
        public List<DryCalSampleResult> GetAll()
        {
            return repository.GetAllFromDryCalSampleResult();
        }
        /// <summary>
        /// Insert A Single DryCalSampleResult
        /// </summary>
        /// <param name="domainObject">DryCalSampleResult Domain Object To Save</param>
        public DryCalSampleResult InsertOne(DryCalSampleResult domainObject)
        {
            // The caller's instance is returned as is, so anything Add sets on it shows there.
            // Nothing is re-read after Add.
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Insert Multiple DryCalSampleResults
        /// </summary>
        /// <param name="domainObject">List of new DryCalSampleResult Domain Objects To Save</param>
        public List<DryCalSampleResult> InsertMany(List<DryCalSampleResult> domainObject)
        {
            var ret = new List<DryCalSampleResult>();
            // Elements are added one at a time. An exception part way leaves earlier rows already
            // passed to the repository, and the partial ret list is not returned.
            foreach (DryCalSampleResult thisDryCalSampleResult in domainObject)
            {
                repository.Add(thisDryCalSampleResult);
                ret.Add(thisDryCalSampleResult);
            }
            return ret;
        }
        /// <summary>
        /// Update A Single DryCalSampleResult
        /// </summary>
        /// <param name="domainObject">DryCalSampleResult Domain Object To Save</param>
        public void UpdateOne(DryCalSampleResult domainObject)
        {
            // Saves the object as given; this method builds no change set.
            repository.Save(domainObject);
        }
        /// <summary>
        /// Update Multiple DryCalSampleResults
        /// </summary>
        /// <param name="domainObject">List of DryCalSampleResult Domain Objects To Save</param>
        public void UpdateMany(List<DryCalSampleResult> domainObject)
        {
            foreach (DryCalSampleResult thisDryCalSampleResult in domainObject)
            {
                // Runs one Save per element in list order. A failure stops the loop with earlier
                // saves already issued.
                repository.Save(thisDryCalSampleResult);
            }
        }
        /// <summary>
        /// Delete a single DryCalSampleResult
        /// </summary>
        /// <param name="domainObject">DryCalSampleResult to delete</param>
        public void DeleteOne(DryCalSampleResult domainObject)
        {
            // Deletes by key only; the rest of the object is not read.
            repository.Remove(domainObject.DryCalSampleResultID);
        }
        /// <summary>
        /// Delete Multiple DryCalSampleResults
        /// </summary>
        /// <param name="domainObject">List of DryCalSampleResults to delete</param>
        public void DeleteMany(List<DryCalSampleResult> domainObject)
        {
            foreach (DryCalSampleResult thisDryCalSampleResult in domainObject)
            {
                // Runs one Remove per element in list order. Duplicates in the list cause repeated
                // removals of the same key.
                repository.Remove(thisDryCalSampleResult.DryCalSampleResultID);
            }
        }

        /// <summary>
        /// Process One Or Many DryCalSampleResult From XML
        /// </summary>
        /// <param name="dryCalSampleResultXML">XML To Process And Save</param>
        /// <returns>List of DryCalSampleResults</returns>
        public List<DryCalSampleResult> ProcessManyDryCalSampleResultsXMLString(string dryCalSampleResultXML)
        {
            // Forwards the string untouched, so the caller must supply XML in the shape that
            // ProcessManyDryCalSampleResultsXML produces for the repository to read it.
            return repository.ProcessManyDryCalSampleResultsXMLString(dryCalSampleResultXML);
        }


        /// <summary>
        /// Process One Or Many DryCalSampleResult Through XML
        /// </summary>
        /// <param name="dryCalSampleResults">DryCalSampleResults To Process And Save</param>
        /// <returns>List of DryCalSampleResults</returns>
        public List<DryCalSampleResult> ProcessManyDryCalSampleResultsXML(List<DryCalSampleResult> dryCalSampleResults)
        {
            // Each record becomes one DryCalSampleResult element, and every field is emitted even
            // when null. The repository therefore sees a fixed set of tags per record.
            StringBuilder sb = new StringBuilder("<DryCalSampleResults>");
            foreach (var dryCalSampleResult in dryCalSampleResults)
            {
                sb.AppendLine("<DryCalSampleResult>");

                // Key fields are written with ToString and no null branch, unlike the nullable
                // measurements below.
                sb.AppendLine("<DryCalSampleResultID>" + dryCalSampleResult.DryCalSampleResultID.ToString() + "</DryCalSampleResultID>");
                sb.AppendLine("<ExternalSystemID>" + dryCalSampleResult.ExternalSystemID.ToString() + "</ExternalSystemID>");
                // Like the distribution list XML, string fields here go through character
                // replacement, so markup characters in their contents are written as character data.
                sb.AppendLine("<SamSample>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.SamSample) + "</SamSample>");
                // samDate and samTIME are not formatted like CreatedOn; their text is written as
                // held, after the same replacement as other text fields.
                sb.AppendLine("<samDate>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.samDate) + "</samDate>");
                sb.AppendLine("<samTIME>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.samTIME) + "</samTIME>");

                // A null measurement becomes an empty element. Otherwise ToString is called with
                // no culture argument, unlike the invariant-culture date fields, so the text
                // follows the value type's default formatting.
                if (dryCalSampleResult.samWEIGHT == null)
                    sb.AppendLine("<samWEIGHT></samWEIGHT>");
                else
                    sb.AppendLine("<samWEIGHT>" + dryCalSampleResult.samWEIGHT.ToString() + "</samWEIGHT>");
                if (dryCalSampleResult.samSPIKE == null)
                    sb.AppendLine("<samSPIKE></samSPIKE>");
                else
                    sb.AppendLine("<samSPIKE>" + dryCalSampleResult.samSPIKE.ToString() + "</samSPIKE>");
                if (dryCalSampleResult.samCV == null)
                    sb.AppendLine("<samCV></samCV>");
                else
                    sb.AppendLine("<samCV>" + dryCalSampleResult.samCV.ToString() + "</samCV>");
                if (dryCalSampleResult.samSPIKECV == null)
                    sb.AppendLine("<samSPIKECV></samSPIKECV>");
                else
                    sb.AppendLine("<samSPIKECV>" + dryCalSampleResult.samSPIKECV.ToString() + "</samSPIKECV>");

                sb.AppendLine("<samStatus>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.samStatus) + "</samStatus>");
                sb.AppendLine("<samType>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.samType) + "</samType>");

                if (dryCalSampleResult.samCAL == null)
                    sb.AppendLine("<samCAL></samCAL>");
                else
                    sb.AppendLine("<samCAL>" + dryCalSampleResult.samCAL.ToString() + "</samCAL>");
                if (dryCalSampleResult.samBOMB == null)
                    sb.AppendLine("<samBOMB></samBOMB>");
                else
                    sb.AppendLine("<samBOMB>" + dryCalSampleResult.samBOMB.ToString() + "</samBOMB>");
                if (dryCalSampleResult.samFactor == null)
                    sb.AppendLine("<samFactor></samFactor>");
                else
                    sb.AppendLine("<samFactor>" + dryCalSampleResult.samFactor.ToString() + "</samFactor>");

                // IGN is written as 0 or 1 and never left empty. Null and false both give 0 and
                // only true gives 1, so a missing flag reads the same as false.
                if (dryCalSampleResult.IGN == null)
                    sb.AppendLine("<IGN>0</IGN>");
                else if (dryCalSampleResult.IGN == false)
                    sb.AppendLine("<IGN>0</IGN>");
                else
                    sb.AppendLine("<IGN>1</IGN>");
                // UsedCal follows the same rule as IGN: null or false writes 0, true writes 1.
                if (dryCalSampleResult.UsedCal == null)
                    sb.AppendLine("<UsedCal>0</UsedCal>");
                else if (dryCalSampleResult.UsedCal == false)
                    sb.AppendLine("<UsedCal>0</UsedCal>");
                else
                    sb.AppendLine("<UsedCal>1</UsedCal>");
                sb.AppendLine("<ServerName>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.ServerName) + "</ServerName>");
                if (dryCalSampleResult.InstrumentID == null)
                    sb.AppendLine("<InstrumentID></InstrumentID>");
                else
                    sb.AppendLine("<InstrumentID>" + dryCalSampleResult.InstrumentID.ToString() + "</InstrumentID>");

                // Status is never empty, because GetValueOrDefault writes a null Status as 0.
                sb.AppendLine("<Status>" + dryCalSampleResult.Status.GetValueOrDefault(0).ToString() + "</Status>");
                sb.AppendLine("<ErrorMessage>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.ErrorMessage) + "</ErrorMessage>");

                if (dryCalSampleResult.ResultID == null)
                    sb.AppendLine("<ResultID></ResultID>");
                else
                    sb.AppendLine("<ResultID>" + dryCalSampleResult.ResultID.ToString() + "</ResultID>");
                if (dryCalSampleResult.Flags == null)
                    sb.AppendLine("<Flags></Flags>");
                else
                    sb.AppendLine("<Flags>" + dryCalSampleResult.Flags.ToString() + "</Flags>");
                if (dryCalSampleResult.LocationID == null)
                    sb.AppendLine("<LocationID></LocationID>");
                else
                    sb.AppendLine("<LocationID>" + dryCalSampleResult.LocationID.ToString() + "</LocationID>");
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.CreatedBy) + "</CreatedBy>");
                // Dates use a 24-hour clock under the invariant culture, so 14:05:09 stays
                // 14:05:09. This differs from the 12-hour format in the distribution list XML.
                if (dryCalSampleResult.CreatedOn == null)
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sb.AppendLine("<CreatedOn>" + dryCalSampleResult.CreatedOn.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "</CreatedOn>");
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(dryCalSampleResult.LastUpdatedBy) + "</LastUpdatedBy>");
                if (dryCalSampleResult.LastUpdatedOn == null)
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sb.AppendLine("<LastUpdatedOn>" + dryCalSampleResult.LastUpdatedOn.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");

                // samID is written last; whatever reads this XML sees it after the audit fields.
                sb.AppendLine("<samID>" + dryCalSampleResult.samID.ToString() + "</samID>");

                sb.AppendLine("</DryCalSampleResult>");
            }
            sb.AppendLine("</DryCalSampleResults>");
            // Goes through the same repository entry point as caller-supplied XML. The returned
            // list is the repository's, not the input list.
            return repository.ProcessManyDryCalSampleResultsXMLString(sb.ToString());
        }

        /// <summary>
        /// Flexible Search By Key
        /// </summary>
        /// <param name="domainObject">Search Parameters</param>
        /// <returns>List of DryCalSampleResults</returns>
        public List<DryCalSampleResult> Search(WCFSearchParameter domainObject)
        {
            // Slots are positional: SearchInts[0] to [12], SearchStrings[0] to [8],
            // SearchBigInts[0], and SearchDates[0] and [1]. The caller must fill each collection
            // in exactly this order.
            int? externalSystemID = domainObject.SearchInts[0];
            int? flags = domainObject.SearchInts[1];
            int? locationIDIntOp = domainObject.SearchInts[2];
            int? locationIDStringOp = domainObject.SearchInts[3];
            int? resultIDIntOp = domainObject.SearchInts[4];
            int? createdByStringOp = domainObject.SearchInts[5];
            int? iGNStringOp = domainObject.SearchInts[6];
            int? instrumentIDIntOp = domainObject.SearchInts[7];
            int? lastUpdatedByStringOp = domainObject.SearchInts[8];
            int? rowIDStringOp = domainObject.SearchInts[9];
            int? samBOMBIntOp = domainObject.SearchInts[10];
            int? samCALIntOp = domainObject.SearchInts[11];
            int? samCVintOP = domainObject.SearchInts[12];
            // Each string at these positions pairs with an operator slot above. Most are merged
            // with their operator by SearchHelper.StringOp before reaching the repository, while
            // samCAL, samCV and samSample are passed raw.
            string createdBy = domainObject.SearchStrings[0];
            string iGN = domainObject.SearchStrings[1];
            string instrumentID = domainObject.SearchStrings[2];
            string lastUpdatedBy = domainObject.SearchStrings[3];
            string rowID = domainObject.SearchStrings[4];
            string samBOMB = domainObject.SearchStrings[5];
            string samCAL = domainObject.SearchStrings[6];
            string samCV = domainObject.SearchStrings[7];
            string samSample = domainObject.SearchStrings[8];
            // The primary-key filter comes from SearchBigInts because keys here are long.
            long? dryCalSampleResultID = domainObject.SearchBigInts[0];
            // The created-on and last-updated-on filters are passed through as DateTime? without
            // any formatting.
            DateTime? createdOnDate = domainObject.SearchDates[0];
            DateTime? lastUpdatedOnDate = domainObject.SearchDates[1];

            // Operator slots such as locationIDIntOp, resultIDIntOp, samCALIntOp and samCVintOP go
            // to the repository unchanged, alongside flags and externalSystemID. Argument order
            // must match the repository signature, since many arguments share type int? and a swap
            // would still compile.
            return repository.GetDryCalSampleResultSearch(dryCalSampleResultID, externalSystemID, SearchHelper.StringOp(createdByStringOp, createdBy), SearchHelper.StringOp(iGNStringOp, iGN), SearchHelper.StringOp(instrumentIDIntOp, instrumentID), flags, SearchHelper.StringOp(lastUpdatedByStringOp, lastUpdatedBy), locationIDIntOp, locationIDStringOp, resultIDIntOp, SearchHelper.StringOp(rowIDStringOp, rowID), createdOnDate, SearchHelper.StringOp(samBOMBIntOp, samBOMB), lastUpdatedOnDate, samCALIntOp, samCVintOP, samCAL, samCV, samSample);
        }
    }

}
