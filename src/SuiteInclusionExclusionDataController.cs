/*
 * Turns SuiteInclusionExclusion objects into calls on one shared
 * SuiteInclusionExclusionRepository, for single and bulk reads, inserts, updates and deletes. Bulk
 * inserts and updates loop over the list and call the repository once per item, with or without a
 * caller's DbTransaction. Two bulk paths instead write every item into a single hand-built XML
 * string and pass it to the repository in one call. Search reads filter values from fixed
 * positions of a WCFSearchParameter and passes them on as one positional argument list, and
 * GetManyByJobID reuses that same repository method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Data.Common;
using System.Globalization;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// Every instance works through the one static repository, so instances carry no state of their
	/// own.
	/// </summary>
	public class SuiteInclusionExclusionDataController : IDALDataController<SuiteInclusionExclusion>
	{
		/// <summary>
		/// Assigned once by the static constructor and shared by every instance and thread that
		/// uses this class.
		/// </summary>
		private static SuiteInclusionExclusionRepository repository;

		/// <summary>
		/// Runs before the first use of the class, so the repository exists before any data method
		/// can run.
		/// </summary>
		static SuiteInclusionExclusionDataController()
		{
			repository = new SuiteInclusionExclusionRepository("Oblavan");
		}
        /// <summary>
        /// Makes a single repository lookup by primary key and returns whatever that lookup gives
        /// back.
        /// </summary>
        public SuiteInclusionExclusion GetOne(int iD)
        {
            return repository.GetSuiteInclusionExclusionBySuiteInclusionExclusionID(iD);
        }

        /// <summary>
        /// Makes one repository lookup per ID, in list order, so an ID listed twice is fetched
        /// twice and appears twice in the result.
        /// </summary>
        public List<SuiteInclusionExclusion> GetMany(List<int> iD)
        {
            // Only a null list is rejected; an empty list skips the loop and returns an empty
            // result.
            if (iD == null)
                throw new Exception("You must supply an id for SuiteInclusionExclusion.GetMany.");

            List<SuiteInclusionExclusion> listDomainObject = new List<SuiteInclusionExclusion>();

            foreach (int i in iD)
                listDomainObject.Add(repository.GetSuiteInclusionExclusionBySuiteInclusionExclusionID(i));

            return listDomainObject;
        }

        public List<SuiteInclusionExclusion> GetAll()
        {
            return repository.GetAllFromSuiteInclusionExclusion();
        }

		/// <summary>
		/// Returns the same instance it was given rather than reading the row back, so the caller
		/// sees only what Add itself set on that object.
		/// </summary>
		public SuiteInclusionExclusion InsertOne(SuiteInclusionExclusion domainObject)
		{
			repository.Add(domainObject, null);
			return domainObject;
		}
		/// <summary>
		/// Each Add runs with no transaction; if one throws, the items already added stay added and
		/// the partial list is never returned.
		/// </summary>
		public List<SuiteInclusionExclusion> InsertMany(List<SuiteInclusionExclusion> domainObject)
		{
			List<SuiteInclusionExclusion> addedItems = new List<SuiteInclusionExclusion>();
			foreach (var item in domainObject)
			{
                    repository.Add(item, null);
                    addedItems.Add(item);			
            }
            return addedItems;     
		}
		/// <summary>
		/// Same loop as the overload above, but every Add runs inside the caller's transaction, so
		/// the caller decides whether to commit or roll back.
		/// </summary>
		public List<SuiteInclusionExclusion> InsertMany(List<SuiteInclusionExclusion> domainObject, DbTransaction dbTransaction)
		{
			List<SuiteInclusionExclusion> addedItems = new List<SuiteInclusionExclusion>();
			foreach (var item in domainObject)
			{
				repository.Add(item, dbTransaction);
				addedItems.Add(item);
			}
			return addedItems;
		}

		/// <summary>
		/// Passes no transaction, so the save stands on its own.
		/// </summary>
		public void UpdateOne(SuiteInclusionExclusion domainObject)
		{
			repository.Save(domainObject, null);
		}
		/// <summary>
		/// Saves each item separately with no transaction; a failure partway through leaves the
		/// earlier saves in place.
		/// </summary>
		public void UpdateMany(List<SuiteInclusionExclusion> domainObject)
		{
			foreach (var item in domainObject)
				repository.Save(item, null);
		}
		/// <summary>
		/// Uses the caller's transaction for every Save, so the whole batch can be committed or
		/// rolled back together.
		/// </summary>
		public void UpdateMany(List<SuiteInclusionExclusion> domainObject, DbTransaction dbTransaction)
		{
			foreach (var item in domainObject)
				repository.Save(item, dbTransaction);
		}
		/// <summary>
		/// Only the ID is passed to Remove; no other field of the object is used.
		/// </summary>
		public void DeleteOne(SuiteInclusionExclusion domainObject)
		{
			repository.Remove(domainObject.SuiteInclusionExclusionID);
		}
		/// <summary>
		/// One Remove call per item, with no transaction, in list order.
		/// </summary>
		public void DeleteMany(List<SuiteInclusionExclusion> domainObject)
		{
			foreach (var item in domainObject)
				repository.Remove(item.SuiteInclusionExclusionID);
		}

        /// <summary>
        /// Writes all items into one XML document and hands it to the repository in a single call.
        /// The optional transaction is passed through unchanged. An empty list still sends the open
        /// and close root tags with nothing between them.
        /// </summary>
        public List<SuiteInclusionExclusion> ProcessManySuiteInclusionExclusionXML(List<SuiteInclusionExclusion> items, DbTransaction dbTransaction = null)
        {
            StringBuilder sbSuiteInclusionXML = new System.Text.StringBuilder("<SuiteInclusionExclusions>");
            foreach (SuiteInclusionExclusion sie in items)
            {
                sbSuiteInclusionXML.AppendLine("<SuiteInclusionExclusion>");
                // The ID and JobID are written as they are, without the null checks the nullable
                // fields get below.
                sbSuiteInclusionXML.AppendLine("<SuiteInclusionExclusionID>" + sie.SuiteInclusionExclusionID.ToString() + "</SuiteInclusionExclusionID>");
                // Each nullable field with no value is written as an empty element, so every item
                // carries the same set of tags.
                if (!sie.PreFormedHeaderID.HasValue)
                    sbSuiteInclusionXML.AppendLine("<PreFormedHeaderID></PreFormedHeaderID>");
                else
                    sbSuiteInclusionXML.AppendLine("<PreFormedHeaderID>" + sie.PreFormedHeaderID.Value.ToString() + "</PreFormedHeaderID>");
                // Free-text fields go through Global.ReplaceSepciaCharacterXML before they are
                // placed inside the tags.
                sbSuiteInclusionXML.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(sie.BelongsTo) + "</BelongsTo>");
                if (!sie.SuiteID.HasValue)
                    sbSuiteInclusionXML.AppendLine("<SuiteID></SuiteID>");
                else
                    sbSuiteInclusionXML.AppendLine("<SuiteID>" + sie.SuiteID.Value.ToString() + "</SuiteID>");
                // The "hh … tt" pattern gives a 12-hour time with an AM/PM marker under the
                // invariant culture, so 14:05:09 is written as 02:05:09 PM.
                if (!sie.LastUpdatedOn.HasValue)
                    sbSuiteInclusionXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sbSuiteInclusionXML.AppendLine("<LastUpdatedOn>" + sie.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                sbSuiteInclusionXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sie.LastUpdatedBy) + "</LastUpdatedBy>");
                sbSuiteInclusionXML.AppendLine("<SpecType>" + Global.ReplaceSepciaCharacterXML(sie.SpecType) + "</SpecType>");
                if (!sie.IsInclusion.HasValue)
                    sbSuiteInclusionXML.AppendLine("<IsInclusion></IsInclusion>");
                else
                    sbSuiteInclusionXML.AppendLine("<IsInclusion>" + sie.IsInclusion.Value.ToString() + "</IsInclusion>");
                sbSuiteInclusionXML.AppendLine("<JobID>" + sie.JobID.ToString() + "</JobID>");
                if (!sie.InvoiceGroupID.HasValue)
                    sbSuiteInclusionXML.AppendLine("<InvoiceGroupID></InvoiceGroupID>");
                else
                    sbSuiteInclusionXML.AppendLine("<InvoiceGroupID>" + sie.InvoiceGroupID.Value.ToString() + "</InvoiceGroupID>");
                sbSuiteInclusionXML.AppendLine("<InvoiceBasis>" + Global.ReplaceSepciaCharacterXML(sie.InvoiceBasis) + "</InvoiceBasis>");
                if (!sie.ReportingUnitID.HasValue)
                    sbSuiteInclusionXML.AppendLine("<ReportingUnitID></ReportingUnitID>");
                else
                    sbSuiteInclusionXML.AppendLine("<ReportingUnitID>" + sie.ReportingUnitID.Value.ToString() + "</ReportingUnitID>");
                if (!sie.Trials.HasValue)
                    sbSuiteInclusionXML.AppendLine("<Trials></Trials>");
                else
                    sbSuiteInclusionXML.AppendLine("<Trials>" + sie.Trials.Value.ToString() + "</Trials>");
                sbSuiteInclusionXML.AppendLine("<ElementName>" + Global.ReplaceSepciaCharacterXML(sie.ElementName) + "</ElementName>");
                sbSuiteInclusionXML.AppendLine("<PreFormedHeaderName>" + Global.ReplaceSepciaCharacterXML(sie.PreFormedHeaderName) + "</PreFormedHeaderName>");
                sbSuiteInclusionXML.AppendLine("<Instruction>" + Global.ReplaceSepciaCharacterXML(sie.Instruction) + "</Instruction>");
                if (!sie.Flags.HasValue)
                    sbSuiteInclusionXML.AppendLine("<Flags></Flags>");
                else
                    sbSuiteInclusionXML.AppendLine("<Flags>" + sie.Flags.Value.ToString() + "</Flags>");
                // Null and empty text both become an empty element; any other text goes through
                // the same helper as the other strings.
                if (String.IsNullOrEmpty(sie.ActionRequired))
                    sbSuiteInclusionXML.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sbSuiteInclusionXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(sie.ActionRequired) + "</ActionRequired>");
                sbSuiteInclusionXML.AppendLine("</SuiteInclusionExclusion>");
            }
            sbSuiteInclusionXML.AppendLine("</SuiteInclusionExclusions>");
            // The repository builds the list that is returned; this method returns nothing of its
            // own.
            return repository.ProcessManySuiteInclusionExclusionXML(sbSuiteInclusionXML.ToString(), dbTransaction);
        }

        /// <summary>
        /// Reads filters by fixed position, so callers must fill SearchObjects[0], SearchInts[0] to
        /// [12], SearchStrings[0] to [5] and SearchBigInts[0] in exactly this order.
        /// </summary>
        public List<SuiteInclusionExclusion> Search(WCFSearchParameter domainObject)
        {
            // The cast needs a bool or a null in this slot; any other type throws
            // InvalidCastException.
            bool? _provideSuiteAdditive = (bool?)domainObject.SearchObjects[0];
            int? _suiteID = domainObject.SearchInts[0];
            int? _suiteInclusionExclusionID = domainObject.SearchInts[1];
            int? _preFormedHeaderID = domainObject.SearchInts[2];
            int? _specTypeID = domainObject.SearchInts[3];
            int? _invoiceGroupID = domainObject.SearchInts[4];
            int? _reportingUnitID = domainObject.SearchInts[5];
            int? _isInclusion = domainObject.SearchInts[6];
            int? _trails = domainObject.SearchInts[7];
            int? _elementID = domainObject.SearchInts[8];
            int? _flags = domainObject.SearchInts[9];
            int? _jobID = domainObject.SearchInts[10];
            int? _suiteDetailID = domainObject.SearchInts[11];
            int? _isContainerTypeInM = domainObject.SearchInts[12];
            string _elementName = domainObject.SearchStrings[0];
            string _preFormedHeaderName = domainObject.SearchStrings[1];
            string _lastUpdatedBy = domainObject.SearchStrings[2];
            string _reportingUnitText = domainObject.SearchStrings[3];
            string _containerTypeText = domainObject.SearchStrings[4];
            string _containerTypeNumericColumnName = domainObject.SearchStrings[5];
            // This value goes into the seventh repository argument, the same position
            // GetManyByJobID uses for its ID.
            long? _labelNoLIMS = domainObject.SearchBigInts[0];
            // Several int and string filters are paired through SearchHelper.StringOp into single
            // arguments. The (short?) cast on the reporting unit wraps out-of-range values in the
            // default unchecked context, so 40000 becomes -25536. The final null means no
            // transaction.
            return repository.GetSuiteInclusionExclusionSearch(_suiteID, _suiteInclusionExclusionID, SearchHelper.StringOp(_isInclusion, _elementName), _preFormedHeaderID, SearchHelper.StringOp(_trails, _preFormedHeaderName), _provideSuiteAdditive, _labelNoLIMS, _specTypeID, SearchHelper.StringOp(_elementID, _lastUpdatedBy), _invoiceGroupID, (short?)_reportingUnitID, SearchHelper.StringOp(_flags, _reportingUnitText), SearchHelper.StringOp(_jobID, _containerTypeText), _suiteDetailID, _isContainerTypeInM, _containerTypeNumericColumnName, null);
        }
        /// <summary>
        /// Builds one XML batch of the items to insert and passes it, with the ID string unchanged,
        /// to a single repository call.
        /// </summary>
        public List<SuiteInclusionExclusion> DeleteAndInsertSuite(string suiteInclusionExclusionIDs, List<SuiteInclusionExclusion> suiteInclusionExclusionListInsert)
        {
            // The root tag here is JOB, and each item leaves out SuiteInclusionExclusionID and
            // ActionRequired.
            StringBuilder sbSuiteInclusionXML = new System.Text.StringBuilder("<JOB>");
            foreach (SuiteInclusionExclusion sie in suiteInclusionExclusionListInsert)
            {
                sbSuiteInclusionXML.AppendLine("<SuiteInclusionExclusion>");
                // A nullable with no value gives an empty string from ToString, so a missing
                // PreFormedHeaderID is written as an empty element.
                sbSuiteInclusionXML.AppendLine("<PreFormedHeaderID>" + sie.PreFormedHeaderID.ToString() + "</PreFormedHeaderID>");
                sbSuiteInclusionXML.AppendLine("<BelongsTo>" + Convert.ToString(sie.BelongsTo) + "</BelongsTo>");
                sbSuiteInclusionXML.AppendLine("<SuiteID>" + Convert.ToString(sie.SuiteID) + "</SuiteID>");
                // Relies on the same rule: a LastUpdatedOn with no value prints as "", so .Value
                // is read only when a date is present.
                if (sie.LastUpdatedOn.ToString() != "")
                {
                    sbSuiteInclusionXML.AppendLine("<LastUpdatedOn>" + sie.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                else
                {
                    sbSuiteInclusionXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");

                }
                // Blank or whitespace-only names are written as an empty element and skip the
                // helper.
                if (String.IsNullOrWhiteSpace(sie.LastUpdatedBy))
                {
                    sbSuiteInclusionXML.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    sbSuiteInclusionXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sie.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");
                }

                // SpecType is encoded with HttpUtility.HtmlEncode, not with the Global helper used
                // for the other text fields.
                sbSuiteInclusionXML.AppendLine("<SpecType>" + (sie.SpecType == null ? "" : System.Web.HttpUtility.HtmlEncode(sie.SpecType.ToString())) + "</SpecType>");
                sbSuiteInclusionXML.AppendLine("<IsInclusion>" + (sie.IsInclusion == null ? "" : sie.IsInclusion.ToString()) + "</IsInclusion>");
                sbSuiteInclusionXML.AppendLine("<JobID>" + sie.JobID.ToString() + "</JobID>");
                sbSuiteInclusionXML.AppendLine("<InvoiceGroupID>" + (sie.InvoiceGroupID == null ? "" : sie.InvoiceGroupID.ToString()) + "</InvoiceGroupID>");
                sbSuiteInclusionXML.AppendLine("<InvoiceBasis>" + (sie.InvoiceBasis == null ? "" : Global.ReplaceSepciaCharacterXML(sie.InvoiceBasis.ToString())) + "</InvoiceBasis>");
                sbSuiteInclusionXML.AppendLine("<ReportingUnitID>" + (sie.ReportingUnitID == null ? "" : sie.ReportingUnitID.ToString()) + "</ReportingUnitID>");
                sbSuiteInclusionXML.AppendLine("<Trials>" + (sie.Trials == null ? "" : sie.Trials.ToString()) + "</Trials>");
                sbSuiteInclusionXML.AppendLine("<ElementName>" + Global.ReplaceSepciaCharacterXML(sie.ElementName) + "</ElementName>");
                sbSuiteInclusionXML.AppendLine("<PreFormedHeaderName>" + Global.ReplaceSepciaCharacterXML(sie.PreFormedHeaderName) + "</PreFormedHeaderName>");
                sbSuiteInclusionXML.AppendLine("<Instruction>" + Global.ReplaceSepciaCharacterXML(sie.Instruction) + "</Instruction>");
                sbSuiteInclusionXML.AppendLine("<Flags>" + (sie.Flags == null ? "" : sie.Flags.ToString()) + "</Flags>");
                sbSuiteInclusionXML.AppendLine("</SuiteInclusionExclusion>");
            }
            sbSuiteInclusionXML.AppendLine("</JOB>");
            return repository.DeleteAndInsertSuite(suiteInclusionExclusionIDs, sbSuiteInclusionXML.ToString());
        }
        /// <summary>
        /// Uses the search method with every filter null except the ID, which goes in the seventh
        /// position, the same one Search fills from SearchBigInts[0].
        /// </summary>
        public List<SuiteInclusionExclusion> GetManyByJobID(long iD, DbTransaction dbTransaction = null)
        {
            // The string in the second-to-last position is where Search puts its container-type
            // column name. The optional transaction is passed through.
            return repository.GetSuiteInclusionExclusionSearch(null, null, null, null, null, null, iD, null, null, null, null, null, null, null, null, "SuiteInclusionExclusionID", dbTransaction);
        }

    }
}
