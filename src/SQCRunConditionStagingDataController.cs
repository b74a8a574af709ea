/*
 * Wraps one shared repository for SQCRunConditionStaging records behind the long-keyed controller
 * contract. Single and batch reads, inserts, updates and deletes pass through to the repository.
 * The batch forms make one call per item, in list order. ProcessManySQCRunConditionStagingXML
 * turns a list into one XML string for a single repository call and returns the list the
 * repository builds from it. Search maps fixed slots of a WCFSearchParameter onto the repository's
 * search arguments, including a ProcessedOn date and a SchemeID range.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Keyed by long IDs through IDALDataBigIntController; instances carry no state of their own.
    /// </summary>
    public class SQCRunConditionStagingDataController : IDALDataBigIntController<SQCRunConditionStaging>
    {
        #region Private Class Members
        /// <summary>
        /// This is the only state in the class. Every method reads it, and none reassigns it.
        /// </summary>
        private static SQCRunConditionStagingRepository repository;
        #endregion
     
        #region Constructor
		/// <summary>
		/// Runs once per AppDomain, so every instance and thread uses the same repository built
		/// with the "Oblavan" argument.
		/// </summary>
		static SQCRunConditionStagingDataController()
		{
			repository = new SQCRunConditionStagingRepository("Oblavan");
		}
        #endregion
        
        #region CRUD

        /// <summary>
        /// Gets a SQCRunConditionStaging by SQCRunConditionStagingID
        /// </summary>
        /// <param name="iD">*SQCRunConditionStagingID</param>
        /// <returns><see cref="SQCRunConditionStaging"/></returns>
        public SQCRunConditionStaging GetOne(long iD) {
            // Delegates directly, so the repository decides what comes back for an ID that does
            // not exist.
            return repository.GetSQCRunConditionStagingBySQCRunConditionStagingID(iD);
        }

        /// <summary>
        /// Gets multiple SQCRunConditionStaging by multiple SQCRunConditionStagingID
        /// </summary>
        /// <param name="iD">List of *SQCRunConditionStagingID.</param>
        /// <returns><see cref="List{SQCRunConditionStaging}"/></returns>
        public List<SQCRunConditionStaging> GetMany(List<long> iD) {
            // A null list throws here. An empty list returns an empty result with no repository
            // calls.
            if (iD == null){
                throw new Exception("You must supply an id for SQCRunConditionStaging.GetMany.");
            }

            List<SQCRunConditionStaging> results = new List<SQCRunConditionStaging>();

            // Makes one lookup per ID in the given order, so the output is index-aligned with the
            // input. Repeated IDs give repeated entries; for example, [3, 7, 3] returns three
            // results, the first and third for ID 3.
            foreach (long vITID in iD){
                results.Add(repository.GetSQCRunConditionStagingBySQCRunConditionStagingID(vITID));
            }

		    return results;
        }

        /// <summary>
        /// Gets all SQCRunConditionStaging.
        /// </summary>
        /// <returns><see cref="List{SQCRunConditionStaging}"/></returns>
        public List<SQCRunConditionStaging> GetAll() {
            return repository.GetAllFromSQCRunConditionStaging();
        }

        /// <summary>
        /// Inserts a SQCRunConditionStaging.
        /// </summary>
        /// <returns><see cref="SQCRunConditionStaging"/></returns>
        public SQCRunConditionStaging InsertOne(SQCRunConditionStaging domainObject) {
            // Returns the caller's own instance after Add; nothing is re-read from storage.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts multiple SQCRunConditionStaging.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCRunConditionStaging"/></param>
        /// <returns><see cref="List{SQCRunConditionStaging}"/></returns>
        public List<SQCRunConditionStaging> InsertMany(List<SQCRunConditionStaging> domainObject){
            List<SQCRunConditionStaging> results = new List<SQCRunConditionStaging>();
            // Adds run one by one. If one throws, earlier items remain added and the partial
            // results list is lost with the exception. A null list throws when the loop starts.
            foreach(SQCRunConditionStaging currITest in domainObject){
                repository.Add(currITest);
                results.Add(currITest);
            }

            return results;
        }

        /// <summary>
        /// Updates a SQCRunConditionStaging.
        /// </summary>
        /// <param name="domainObject"><see cref="SQCRunConditionStaging"/></param>
        public void UpdateOne(SQCRunConditionStaging domainObject) {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates multiple SQCRunConditionStaging.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCRunConditionStaging"/></param>
        public void UpdateMany(List<SQCRunConditionStaging> domainObject) {
            // Saves in list order, each item independently. A failure leaves earlier saves in
            // place and skips the rest.
            foreach(SQCRunConditionStaging currITest in domainObject){
                repository.Save(currITest);
            }
        }

        /// <summary>
        /// Deletes a SQCRunConditionStaging.
        /// </summary>
        /// <param name="domainObject"><see cref="SQCRunConditionStaging"/></param>
        public void DeleteOne(SQCRunConditionStaging domainObject) {
            // Uses only SQCRunConditionStagingID from the object. A null object throws
            // NullReferenceException before the repository is reached.
            repository.Remove(domainObject.SQCRunConditionStagingID);
        }

        /// <summary>
        /// Deletes multiple SQCRunConditionStaging.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCRunConditionStaging"/></param>
        public void DeleteMany(List<SQCRunConditionStaging> domainObject) {
            // Removes by ID in list order and stops at the first failure, with earlier removals
            // already applied.
            foreach(SQCRunConditionStaging currITest in domainObject){
                repository.Remove(currITest.SQCRunConditionStagingID);
            }
        }

        /// <summary>
        /// Encodes the whole list as one XML document for a single repository call. Unset nullable
        /// numbers and dates become empty elements, except SchemeID, which is left out entirely.
        /// Text fields go through Global.ReplaceSepciaCharacterXML. An empty list still produces
        /// the wrapper element with no children.
        /// </summary>
        public List<SQCRunConditionStaging> ProcessManySQCRunConditionStagingXML(List<SQCRunConditionStaging> items){

            // define XML string
            StringBuilder xmlString = new StringBuilder(@"<SQCRunConditionStagings>");

            // The root tag was seeded without a line break, so it shares a line with the first
            // item tag; the difference is only whitespace.
            foreach(SQCRunConditionStaging currSQCRunConditionStaging in items){
                xmlString.AppendLine("<SQCRunConditionStaging>");
                // The row ID is written without a HasValue check and appears on every item.
                xmlString.AppendLine("<SQCRunConditionStagingID>" + currSQCRunConditionStaging.SQCRunConditionStagingID.ToString() + "</SQCRunConditionStagingID>");
                // An unset TestID, DivisionID, LocationID or InstrumentID each produces an empty
                // element, so those elements are present on every item.
                if (!currSQCRunConditionStaging.TestID.HasValue) {
                    xmlString.AppendLine("<TestID></TestID>");
                } else {
                    xmlString.AppendLine("<TestID>" + currSQCRunConditionStaging.TestID.Value.ToString() + "</TestID>");
                }
                xmlString.AppendLine("<Status>" + Global.ReplaceSepciaCharacterXML(currSQCRunConditionStaging.Status) + "</Status>");
                if (!currSQCRunConditionStaging.DivisionID.HasValue) {
                    xmlString.AppendLine("<DivisionID></DivisionID>");
                } else {
                    xmlString.AppendLine("<DivisionID>" + currSQCRunConditionStaging.DivisionID.Value.ToString() + "</DivisionID>");
                }
                if (!currSQCRunConditionStaging.LocationID.HasValue) {
                    xmlString.AppendLine("<LocationID></LocationID>");
                } else {
                    xmlString.AppendLine("<LocationID>" + currSQCRunConditionStaging.LocationID.Value.ToString() + "</LocationID>");
                }
                xmlString.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(currSQCRunConditionStaging.DigestCode) + "</DigestCode>");
                if (!currSQCRunConditionStaging.InstrumentID.HasValue) {
                    xmlString.AppendLine("<InstrumentID></InstrumentID>");
                } else {
                    xmlString.AppendLine("<InstrumentID>" + currSQCRunConditionStaging.InstrumentID.Value.ToString() + "</InstrumentID>");
                }
                xmlString.AppendLine("<ProcessedBy>" + Global.ReplaceSepciaCharacterXML(currSQCRunConditionStaging.ProcessedBy) + "</ProcessedBy>");
                if (!currSQCRunConditionStaging.ProcessedOn.HasValue) {
                    xmlString.AppendLine("<ProcessedOn></ProcessedOn>");
                } else {
                    // 12-hour "hh" with "tt": 14:05:09 is written as "02:05:09 PM" (AM/PM text
                    // comes from the invariant culture).
                    xmlString.AppendLine("<ProcessedOn>" + currSQCRunConditionStaging.ProcessedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ProcessedOn>");
                }
                if (!currSQCRunConditionStaging.Flags.HasValue) {
                    xmlString.AppendLine("<Flags></Flags>");
                } else {
                    xmlString.AppendLine("<Flags>" + currSQCRunConditionStaging.Flags.Value.ToString() + "</Flags>");
                }
                if (!currSQCRunConditionStaging.CreatedOn.HasValue) {
                    xmlString.AppendLine("<CreatedOn></CreatedOn>");
                } else {
                    // CreatedOn and LastUpdatedOn use the same 12-hour pattern as ProcessedOn, so
                    // all three dates share one text format in the XML.
                    xmlString.AppendLine("<CreatedOn>" + currSQCRunConditionStaging.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(currSQCRunConditionStaging.CreatedBy) + "</CreatedBy>");
                if (!currSQCRunConditionStaging.LastUpdatedOn.HasValue) {
                    xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                } else {
                    xmlString.AppendLine("<LastUpdatedOn>" + currSQCRunConditionStaging.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(currSQCRunConditionStaging.LastUpdatedBy) + "</LastUpdatedBy>");
                // Unlike every other nullable field here, an unset SchemeID writes no element at
                // all. Items in one document can therefore differ in whether SchemeID appears.
                if (currSQCRunConditionStaging.SchemeID.HasValue) {
                    xmlString.AppendLine("<SchemeID>" + currSQCRunConditionStaging.SchemeID.Value.ToString() + "</SchemeID>");
                }
                // ActionRequired is embedded with the same special-character replacement used
                // for the other strings.
                if (string.IsNullOrEmpty(currSQCRunConditionStaging.ActionRequired)){
                    // Both null and empty ActionRequired give an empty element. The other string
                    // fields are passed to the helper even when they are null.
                    xmlString.AppendLine("<ActionRequired></ActionRequired>");
                } else {
                    xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(currSQCRunConditionStaging.ActionRequired) + "</ActionRequired>");
                }

                xmlString.AppendLine("</SQCRunConditionStaging>");
            }

            xmlString.AppendLine("</SQCRunConditionStagings>");

            // The repository sees only the XML text, so the list it returns is a different list
            // object from the items passed in.
            return repository.ProcessManySQCRunConditionStagingXML(xmlString.ToString());
        }

        /// <summary>
        /// Filters are read from fixed array slots, and a caller must fill them in exactly this
        /// layout: SearchInts 0 to 8, SearchStrings 0 to 3, SearchBigInts 0 and 1, and SearchDates
        /// 0.
        /// </summary>
        public List<SQCRunConditionStaging> Search(WCFSearchParameter domainObject){
            int? iDivisionID = domainObject.SearchInts[0];
            int? iInstrumentID = domainObject.SearchInts[1];
            int? iLocationID = domainObject.SearchInts[2];
            int? iTestID = domainObject.SearchInts[3];
            int? iStatusType = domainObject.SearchInts[4];
            int? iProcessedByType = domainObject.SearchInts[5];
            int? iDigestCodeType = domainObject.SearchInts[6];
            int? iFlagsType = domainObject.SearchInts[7];
            int? iSQCRunConditionStagingID = domainObject.SearchInts[8];
            string sStatus = domainObject.SearchStrings[0];
            string sProcessedBy = domainObject.SearchStrings[1];
            string sDigestCode = domainObject.SearchStrings[2];
            string sCreatedBy = domainObject.SearchStrings[3];
            // Here SearchBigInts carries the SchemeID range, with the start in slot 0 and the end
            // in slot 1.
            long? iSchemeIDStart = domainObject.SearchBigInts[0];
            long? iSchemeIDEnd = domainObject.SearchBigInts[1];
            // SearchDates[0] is the only date filter and is passed as the ProcessedOn argument.
            DateTime? dtProcessedOn = domainObject.SearchDates[0];

            // Status, ProcessedBy and DigestCode are paired with their type numbers through
            // SearchHelper.StringOp. sCreatedBy is passed on its own, since no CreatedBy type slot
            // is read. iFlagsType goes through unpaired. (short?)iDivisionID narrows int? to
            // short?: null stays null, and values from -32768 to 32767 keep their value.
            return repository.GetSQCRunConditionStagingSearch(iSchemeIDStart, iSchemeIDEnd, SearchHelper.StringOp(iStatusType, sStatus), (short?)iDivisionID, iInstrumentID, SearchHelper.StringOp(iProcessedByType, sProcessedBy), iLocationID, SearchHelper.StringOp(iDigestCodeType, sDigestCode), dtProcessedOn, iTestID, iFlagsType, iSQCRunConditionStagingID, sCreatedBy);
        }     
        #endregion
    }
}
