/*
 * Wraps a shared ResultRepository for reading and writing Result records, and turns batches of
 * Result objects into XML strings for bulk insert, update, status and balance operations. Most
 * read and single-row methods pass their arguments straight to the repository. The XML builders
 * follow one pattern: a root element, one Result block per object, text fields run through
 * Global.ReplaceSepciaCharacterXML, decimals and dates formatted with the invariant culture, and
 * the finished string sent to one repository call. InsertManyXML and UpdateManyXML also pass that
 * same XML to ResultHistoryDataController, keyed to an audit or weighing-audit id.
 * CreateResultsForTests builds new results from the scheme elements of each test's suite,
 * translating scheme flag bits into result flag bits, and then inserts them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic 
{
	/// <summary>
	/// Implements the IDALDataController contract for Result. Instances hold no state of their own,
	/// so every instance works against the same static repository, including the one
	/// CreateResultsForTests creates internally.
	/// </summary>
	public class ResultDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.Result>

	{
		// Note that we create an static instance of the repository so that cached data can persist
		// across multiple request (assuming the caching option is selected)
		private static ResultRepository repository;

		/// <summary>
		/// Runs once, before the first instance is created or any static member is used, so the
		/// repository exists before any method below can reach it; the string argument is handed to
		/// ResultRepository as it stands.
		/// </summary>
		static ResultDataController()
		{
            repository = new ResultRepository("Oblavan");
		}

		/// <summary>
		/// Looks up one result by ResultID with no validation here, so the outcome for an unknown
		/// id is whatever GetResultByResultID returns.
		/// </summary>
		public Result GetOne(int iD)
		{
			// Business code here
			return repository.GetResultByResultID(iD);
		}
	

		/// <summary>
		/// Finds the result identified by the five-part key of digest code, element, job, location
		/// and sample. Only a null digestCode is rejected; an empty or whitespace code is forwarded
		/// as it is, and none of the integer ids are range-checked.
		/// </summary>
		public Result GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(string digestCode, int elementID, int jobID, int locationID, int sampleID)
        {
			// Validate the data
			if (digestCode == null)
            {
				throw new Exception("You must supply an digestCode for Result.GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID.");
			}
			// Business code here
			return repository.GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(digestCode, elementID, jobID, locationID, sampleID);
		}


		/// <summary>
		/// Fetches results one id at a time, with one repository round trip per entry. The returned
		/// list keeps the input order and length, so duplicate ids produce duplicate fetches and
		/// entries, and an empty list returns an empty list without touching the repository.
		/// </summary>
		public List<Result> GetMany(List<int> iD)
		{
			// Validate the data
			if (iD == null)
			{
				throw new Exception("You must supply an id for Result.GetMany.");
			}

			// Business code here
            List<Result> returnValues = new List<Result>();
            foreach (int id in iD)
            {
                returnValues.Add(repository.GetResultByResultID(id));
            }
            return returnValues;
		}
	
        /// <summary>
        /// Returns everything GetAllFromResult yields; no paging or filtering is applied at this
        /// layer.
        /// </summary>
        public List<Result> GetAll()
        {
            return repository.GetAllFromResult();
        }

        /// <summary>
        /// Forwards the sample and element-symbol XML strings untouched, so building them in the
        /// shape the repository expects is left to the caller.
        /// </summary>
        public List<Result> GetResultForWeighing(string sampleXML,string elementSymbolXML)
        {
            return repository.GetResultForWeighing(sampleXML,elementSymbolXML);
        }

        /// <summary>
        /// jobID is a long here, while GetOne and GetMany take int ids; the value goes straight to
        /// the repository.
        /// </summary>
        public List<Result> GetResultsByJobID(long jobID)
        {
            // Business code here
            return repository.GetResultsByJobID(jobID);
        }

       
        /// <summary>
        /// jobIds is one delimited string rather than a list. When dbTransaction is left null, the
        /// read is not tied to any caller transaction.
        /// </summary>
        public List<Result> GetResultsByManyJobIDs(string jobIds,DbTransaction dbTransaction = null)
        {
            return repository.GetResultsByManyJobIDs(jobIds, dbTransaction);
        }

        /// <summary>
        /// Returns the results for one batch, forwarded without checks.
        /// </summary>
        public List<Result> GetResultsByBatchID(long batchID)
        {
            return repository.GetResultsByBatchID(batchID);
        }



        /// <summary>
        /// The repository method called here is GetResultsByJobIDAndSampleCategory; both arguments
        /// are passed as given.
        /// </summary>
        public List<Result> GetResultsByJobIDAndSampleCategoryID(long jobID,int sampleCategoryID)
        {
            // Business code here
            return repository.GetResultsByJobIDAndSampleCategory(jobID, sampleCategoryID);
        }

        /// <summary>
        /// Both ids are nullable and forwarded as they are, so the repository decides how a null
        /// TestID or SampleID affects the query.
        /// </summary>
        public List<Result> GetResultByTestIDSampleID(Int64? TestID,Int64? SampleID)
        {
            return repository.GetResultByTestIDSampleID(TestID,SampleID);
        }

        /// <summary>
        /// TestID may be null and ElementSymbol is passed raw, with no trimming or case change at
        /// this layer.
        /// </summary>
        public List<Result> GetResultByTestIDElementSymbol(Int64? TestID, string ElementSymbol)
        {
            return repository.GetResultByTestIDElementSymbol(TestID, ElementSymbol);
        }

        /// <summary>
        /// sampleIDs is one delimited string; a supplied dbTransaction lets the read run inside the
        /// caller's transaction.
        /// </summary>
        public List<Result> GetResultsBySampleIDs(string sampleIDs,DbTransaction dbTransaction=null)
        {
            return repository.GetResultsBySampleIDs(sampleIDs, dbTransaction);
        }

        /// <summary>
        /// Same shape as GetResultsBySampleIDs, with a delimited string of test ids and an optional
        /// transaction.
        /// </summary>
        public List<Result> GetResultsByTestIDs(string testIDs, DbTransaction dbTransaction = null)
        {
            return repository.GetResultsByTestIDs(testIDs, dbTransaction);
        }

        /// <summary>
        /// Forwards its string argument to GetResultsByResultIDs; the string is not parsed or
        /// validated here.
        /// </summary>
        public List<Result> GetResultsByResultIDs(string testIDs)
        {
            return repository.GetResultsByResultIDs(testIDs);
        }

        /// <summary>
        /// schemeIDs is passed in the suite-ids position of the repository call; all three
        /// arguments are delimited strings forwarded unchanged.
        /// </summary>
        public List<Result> GetResultsBySampleIDsAndSuiteIDsAndElementSymbols(string sampleIDs,string schemeIDs, string elementSymbols)
        {
            return repository.GetResultsBySampleIDsAndSuiteIDsAndElementSymbols(sampleIDs,schemeIDs,elementSymbols);
        }

		/// <summary>
		/// Adds the object with no transaction and returns the same reference that was passed in,
		/// so any values the repository writes onto it during Add are visible to the caller through
		/// either reference.
		/// </summary>
		public Result InsertOne(Result domainObject)
		{
			// Business code here

            repository.Add(domainObject, null);
			return domainObject;
		}

        /// <summary>
        /// Adds each result in its own call with no transaction. If one Add throws, the earlier
        /// results stay added and the exception escapes before the partial list is returned.
        /// </summary>
        public List<Result> InsertMany(List<Result> domainObject)
        {
            // Business code here
            List<Result> returnValues = new List<Result>();
            foreach (Result b in domainObject)
            {
                repository.Add(b, null);
                returnValues.Add(b);
            }
            return returnValues;
        }

        /// <summary>
        /// Same loop as the overload above, but every Add joins dbTransaction, so the caller
        /// decides whether the whole batch commits or rolls back.
        /// </summary>
        public List<Result> InsertMany(List<Result> domainObject, DbTransaction dbTransaction)
        {
            // Business code here
            List<Result> returnValues = new List<Result>();
            foreach (Result b in domainObject)
            {
                repository.Add(b, dbTransaction);
                returnValues.Add(b);
            }
            return returnValues;
        }

        /// <summary>
        /// Builds one JOB document with a Result block per object, sends it to InsertResultXML in a
        /// single call, then records the same XML as a history delta. A null or empty list does
        /// nothing, not even a history entry. insertedResultIds marks results that already exist:
        /// those blocks carry IsOldRecord 1 and the real ResultID, and all others carry IsOldRecord
        /// 0 and ResultId 0.
        /// </summary>
        public void InsertManyXML(List<Result> domainObject, List<long> insertedResultIds = default(List<long>), long auditID = 0, long weighingAuditDetailID = -1)
        {
            if (domainObject != null && domainObject.Count > 0)
            {
                // The root tag has no line break after it, so the first AppendLine puts the
                // opening Result tag right after JOB on the same line; the markup is the same
                // either way.
                StringBuilder sbResult = new StringBuilder("<JOB>");
                int oldResultCount;

                foreach (Result result in domainObject)
                {
                    // Reset for each result so a match for one result does not carry over to the
                    // next.
                    oldResultCount = 0;
                    // Scans the whole id list for every result, so the cost grows with the product
                    // of the two list sizes. For example, with insertedResultIds [12, 40], a
                    // result whose ResultID is 40 gets oldResultCount 1 and one with 41 stays at
                    // 0.
                    if (insertedResultIds != null && insertedResultIds.Count > 0 && insertedResultIds.Where(t => t == result.ResultID).Count() > 0)
                        oldResultCount = 1;

                    sbResult.AppendLine("<Result>");
                    sbResult.AppendLine("<LocationID>" + result.LocationID.ToString() + "</LocationID>");
                    sbResult.AppendLine("<JobID>" + result.JobID.ToString() + "</JobID>");
                    sbResult.AppendLine("<SampleID>" + result.SampleID.ToString() + "</SampleID>");
                    sbResult.AppendLine("<ElementID>" + result.ElementID.ToString() + "</ElementID>");
                    // Entry is left out entirely when null rather than written as an empty
                    // element, so the consumer must handle the element being absent.
                    // Convert.ToString with the invariant culture always uses a decimal point, so
                    // 12.5 is written as 12.5 whatever the server culture is.
                    if (result.Entry != null)
                        sbResult.AppendLine("<Entry>" + Convert.ToString(result.Entry, CultureInfo.InvariantCulture) + "</Entry>");
                    // Whitespace-only text counts as blank here, so a value made only of spaces is
                    // written as an empty element rather than kept.
                    if (string.IsNullOrWhiteSpace(result.DigestCode))
                        sbResult.AppendLine("<DigestCode></DigestCode>");
                    else
                        sbResult.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(result.DigestCode) + "</DigestCode>");
                    if (string.IsNullOrWhiteSpace(result.AnalysisCode))
                        sbResult.AppendLine("<AnalysisCode></AnalysisCode>");
                    else
                        sbResult.AppendLine("<AnalysisCode>" + Global.ReplaceSepciaCharacterXML(result.AnalysisCode) + "</AnalysisCode>");
                    if (string.IsNullOrWhiteSpace(result.ElementSymbol))
                        sbResult.AppendLine("<ElementSymbol></ElementSymbol>");
                    else
                        sbResult.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(result.ElementSymbol) + "</ElementSymbol>");
                    // Nullable ids follow one rule throughout this block: null gives an empty
                    // element, and a value gives its digits.
                    if (result.OriginalUnitID == null)
                        sbResult.AppendLine("<OriginalUnitID></OriginalUnitID>");
                    else
                        sbResult.AppendLine("<OriginalUnitID>" + result.OriginalUnitID.GetValueOrDefault().ToString() + "</OriginalUnitID>");
                    if (result.ReportedUnitID == null)
                        sbResult.AppendLine("<ReportedUnitID></ReportedUnitID>");
                    else
                        sbResult.AppendLine("<ReportedUnitID>" + result.ReportedUnitID.GetValueOrDefault().ToString() + "</ReportedUnitID>");
                    if (string.IsNullOrWhiteSpace(result.FormatedEntry))
                        sbResult.AppendLine("<FormatedEntry></FormatedEntry>");
                    else
                        sbResult.AppendLine("<FormatedEntry>" + Global.ReplaceSepciaCharacterXML(result.FormatedEntry.ToString()) + "</FormatedEntry>");
                    if (result.EquationID == null)
                        sbResult.AppendLine("<EquationID></EquationID>");
                    else
                        sbResult.AppendLine("<EquationID>" + result.EquationID.GetValueOrDefault().ToString() + "</EquationID>");
                    if (string.IsNullOrWhiteSpace(result.ElementName))
                        sbResult.AppendLine("<ElementName></ElementName>");
                    else
                        sbResult.AppendLine("<ElementName>" + Global.ReplaceSepciaCharacterXML(result.ElementName) + "</ElementName>");
                    // Reportable goes through Convert.ToInt16, so a true or false value becomes 1
                    // or 0, and this element has no empty form.
                    sbResult.AppendLine("<Reportable>" + Convert.ToInt16(result.Reportable) + "</Reportable>");
                    if (string.IsNullOrWhiteSpace(result.DetectionLimit))
                        sbResult.AppendLine("<DetectionLimit></DetectionLimit>");
                    else
                        sbResult.AppendLine("<DetectionLimit>" + Global.ReplaceSepciaCharacterXML(result.DetectionLimit) + "</DetectionLimit>");
                    if (string.IsNullOrWhiteSpace(result.ResultIncrement))
                        sbResult.AppendLine("<ResultIncrement></ResultIncrement>");
                    else
                        sbResult.AppendLine("<ResultIncrement>" + Global.ReplaceSepciaCharacterXML(result.ResultIncrement) + "</ResultIncrement>");
                    if (result.SignificantFigure == null)
                        sbResult.AppendLine("<SignificantFigure></SignificantFigure>");
                    else
                        sbResult.AppendLine("<SignificantFigure>" + result.SignificantFigure.GetValueOrDefault().ToString() + "</SignificantFigure>");
                    // PrintWorkSheet, AllowNegatives and ReportOrder are never written empty,
                    // because GetValueOrDefault turns null into the type's default; a null
                    // ReportOrder, for example, is sent as 0.
                    sbResult.AppendLine("<PrintWorkSheet>" + Convert.ToInt16(result.PrintWorkSheet.GetValueOrDefault()) + "</PrintWorkSheet>");
                    if (string.IsNullOrWhiteSpace(result.WeightColumn))
                        sbResult.AppendLine("<WeightColumn></WeightColumn>");
                    else
                        sbResult.AppendLine("<WeightColumn>" + Global.ReplaceSepciaCharacterXML(result.WeightColumn) + "</WeightColumn>");
                    sbResult.AppendLine("<AllowNegatives>" + Convert.ToInt16(result.AllowNegatives.GetValueOrDefault()) + "</AllowNegatives>");
                    sbResult.AppendLine("<ReportOrder>" + result.ReportOrder.GetValueOrDefault().ToString() + "</ReportOrder>");
                    // Flags is nullable and is written with ToString without a null check, so a
                    // null Flags produces an empty element.
                    sbResult.AppendLine("<Flags>" + result.Flags.ToString() + "</Flags>");

                    if (result.StandardID == null)
                        sbResult.AppendLine("<StandardID></StandardID>");
                    else
                        sbResult.AppendLine("<StandardID>" + result.StandardID.GetValueOrDefault().ToString() + "</StandardID>");
                    if (string.IsNullOrWhiteSpace(result.AppliedEquation))
                        sbResult.AppendLine("<AppliedEquation></AppliedEquation>");
                    else
                        sbResult.AppendLine("<AppliedEquation>" + Global.ReplaceSepciaCharacterXML(result.AppliedEquation.ToString()) + "</AppliedEquation>");
                    if (result.StatusID == null)
                        sbResult.AppendLine("<StatusID></StatusID>");
                    else
                        sbResult.AppendLine("<StatusID>" + result.StatusID.GetValueOrDefault().ToString() + "</StatusID>");
                    // A nullable DateTime formats as an empty string when it has no value, so this
                    // test works as a HasValue check. The format uses a 12-hour clock with an
                    // AM/PM marker, so a time of 14:05:09 is written as 02:05:09 PM, and the
                    // invariant culture keeps the marker text fixed.
                    if (result.LastUpdatedOn.ToString() != "")
                        sbResult.AppendLine("<LastUpdatedOn>" + result.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    else
                        sbResult.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                    if (string.IsNullOrWhiteSpace(result.LastUpdatedBy))
                        sbResult.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                    else
                        sbResult.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(result.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");
                    if (result.CreatedOn.ToString() != "")
                        sbResult.AppendLine("<CreatedOn>" + result.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                    else
                        sbResult.AppendLine("<CreatedOn></CreatedOn>");
                    if (string.IsNullOrWhiteSpace(result.CreatedBy))
                        sbResult.AppendLine("<CreatedBy></CreatedBy>");
                    else
                        sbResult.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(result.CreatedBy.ToString()) + "</CreatedBy>");
                    // The tag is spelled ResultId here, while the update builders use ResultID.
                    // XML names are case-sensitive, so each consumer must match its own spelling.
                    // New rows always carry ResultId 0, whatever the object's own ResultID is.
                    if (oldResultCount > 0)
                    {
                        sbResult.AppendLine("<IsOldRecord>1</IsOldRecord>");
                        sbResult.AppendLine("<ResultId>" + result.ResultID.ToString() + "</ResultId>");
                    }
                    else
                    {
                        sbResult.AppendLine("<IsOldRecord>0</IsOldRecord>");
                        sbResult.AppendLine("<ResultId>" + Convert.ToInt32(0).ToString() + "</ResultId>");
                    }

                    // The fallback given to GetValueOrDefault applies only when InstrumentRawData
                    // is null, which this branch excludes, so the raw value itself is written.
                    // When the value is null, the element is omitted, as with Entry.
                    if (result.InstrumentRawData != null)
                        sbResult.AppendLine("<InstrumentRawData>" + result.InstrumentRawData.GetValueOrDefault(result.Entry.GetValueOrDefault(0.00M)).ToString(CultureInfo.InvariantCulture) + "</InstrumentRawData>");

                    if (string.IsNullOrWhiteSpace(result.InstrumentRawDataUnit))
                        sbResult.AppendLine("<InstrumentRawDataUnit></InstrumentRawDataUnit>");
                    else
                        sbResult.AppendLine("<InstrumentRawDataUnit>" + Global.ReplaceSepciaCharacterXML(result.InstrumentRawDataUnit.ToString()) + "</InstrumentRawDataUnit>");
                    if (result.TestID == null)
                        sbResult.AppendLine("<TestID></TestID>");
                    else
                        sbResult.AppendLine("<TestID>" + result.TestID.GetValueOrDefault().ToString() + "</TestID>");

                    // CatchWeight uses the invariant culture, so its decimal separator is always a
                    // point.
                    if (result.CatchWeight == null)
                        sbResult.AppendLine("<CatchWeight></CatchWeight>");
                    else
                        sbResult.AppendLine("<CatchWeight>" + result.CatchWeight.GetValueOrDefault().ToString(CultureInfo.InvariantCulture) + "</CatchWeight>");

                    // RepEntry, like Entry, is omitted when null rather than written empty.
                    if (result.RepEntry != null)
                        sbResult.AppendLine("<RepEntry>" + Convert.ToString(result.RepEntry, CultureInfo.InvariantCulture) + "</RepEntry>");

                    if (!string.IsNullOrWhiteSpace(result.RepFormatedEntry))
                        sbResult.AppendLine("<RepFormatedEntry>" + Global.ReplaceSepciaCharacterXML(result.RepFormatedEntry.ToString()) + "</RepFormatedEntry>");
                    else
                        sbResult.AppendLine("<RepFormatedEntry></RepFormatedEntry>");
                    if (result.RepUnitID != null)
                        sbResult.AppendLine("<OriginalUnitID>" + result.OriginalUnitID.ToString() + "</OriginalUnitID>");
                    else
                        sbResult.AppendLine("<OriginalUnitID></OriginalUnitID>");

                    if (!string.IsNullOrWhiteSpace(result.RepDetectionLimit))
                        sbResult.AppendLine("<RepDetectionLimit>" + Global.ReplaceSepciaCharacterXML(result.RepDetectionLimit) + "</RepDetectionLimit>");
                    else
                        sbResult.AppendLine("<RepDetectionLimit></RepDetectionLimit>");

                    if (!string.IsNullOrWhiteSpace(result.RepResultIncrement))
                        sbResult.AppendLine("<RepResultIncrement>" + Global.ReplaceSepciaCharacterXML(result.RepResultIncrement) + "</RepResultIncrement>");
                    else
                        sbResult.AppendLine("<RepResultIncrement></RepResultIncrement>");

                    if (result.RepSignificantFigure != null)
                        sbResult.AppendLine("<RepSignificantFigure>" + result.RepSignificantFigure.ToString() + "</RepSignificantFigure>");
                    else
                        sbResult.AppendLine("<RepSignificantFigure></RepSignificantFigure>");

                    if (!string.IsNullOrWhiteSpace(result.RepReportedName))
                        sbResult.AppendLine("<RepReportedName>" + Global.ReplaceSepciaCharacterXML(result.RepReportedName) + "</RepReportedName>");
                    else
                        sbResult.AppendLine("<RepReportedName></RepReportedName>");

                    if (result.RepUnitID != null)
                        sbResult.AppendLine("<RepUnitID>" + result.RepUnitID.ToString() + "</RepUnitID>");
                    else
                        sbResult.AppendLine("<RepUnitID></RepUnitID>");

                    // From Text onward, each text field follows the same rule: blank or whitespace
                    // gives an empty element, and anything else goes through
                    // Global.ReplaceSepciaCharacterXML.
                    if (!string.IsNullOrWhiteSpace(result.Text))
                        sbResult.AppendLine("<Text>" + Global.ReplaceSepciaCharacterXML(result.Text) + "</Text>");
                    else
                        sbResult.AppendLine("<Text></Text>");

                    if (string.IsNullOrWhiteSpace(result.DisplayFormat))
                        sbResult.AppendLine("<DisplayFormat></DisplayFormat>");
                    else
                        sbResult.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(result.DisplayFormat) + "</DisplayFormat>");

                    if (string.IsNullOrWhiteSpace(result.ReportedFormat))
                        sbResult.AppendLine("<ReportedFormat></ReportedFormat>");
                    else
                        sbResult.AppendLine("<ReportedFormat>" + Global.ReplaceSepciaCharacterXML(result.ReportedFormat) + "</ReportedFormat>");

                    if (string.IsNullOrWhiteSpace(result.EquationText))
                        sbResult.AppendLine("<EquationText></EquationText>");
                    else
                        sbResult.AppendLine("<EquationText>" + Global.ReplaceSepciaCharacterXML(result.EquationText) + "</EquationText>");

                    if (string.IsNullOrWhiteSpace(result.MinDL))
                        sbResult.AppendLine("<MinDL></MinDL>");
                    else
                        sbResult.AppendLine("<MinDL>" + Global.ReplaceSepciaCharacterXML(result.MinDL) + "</MinDL>");

                    if (string.IsNullOrWhiteSpace(result.MinDLDisplay))
                        sbResult.AppendLine("<MinDLDisplay></MinDLDisplay>");
                    else
                        sbResult.AppendLine("<MinDLDisplay>" + Global.ReplaceSepciaCharacterXML(result.MinDLDisplay) + "</MinDLDisplay>");

                    if (string.IsNullOrWhiteSpace(result.MaxDL))
                        sbResult.AppendLine("<MaxDL></MaxDL>");
                    else
                        sbResult.AppendLine("<MaxDL>" + Global.ReplaceSepciaCharacterXML(result.MaxDL) + "</MaxDL>");

                    if (string.IsNullOrWhiteSpace(result.MaxDLDisplay))
                        sbResult.AppendLine("<MaxDLDisplay></MaxDLDisplay>");
                    else
                        sbResult.AppendLine("<MaxDLDisplay>" + Global.ReplaceSepciaCharacterXML(result.MaxDLDisplay) + "</MaxDLDisplay>");

                    // WorksheetOrder is sent as 0 when null in this insert path, whereas
                    // UpdateManyXML writes an empty element for the same case.
                    sbResult.AppendLine("<WorksheetOrder>" + result.WorksheetOrder.GetValueOrDefault().ToString() + "</WorksheetOrder>");

                    sbResult.AppendLine("</Result>");
                }
                sbResult.AppendLine("</JOB>");
              

                // The bulk insert runs before the history call, and neither call gets a
                // transaction, so a failure in the history step leaves the inserted rows in place.
                repository.InsertResultXML(sbResult.ToString());
                // A fresh ResultHistoryDataController is created for each call and is given the
                // exact XML string that was just inserted.
                ResultHistoryDataController resultHistoryDataController = new ResultHistoryDataController();
                // weighingAuditDetailID defaults to -1, so history is keyed to auditID unless a
                // positive weighing-audit id is passed; a value of 0 also falls back to auditID.
                // The false argument marks this as an insert delta, while UpdateManyXML passes
                // true.
                if (weighingAuditDetailID > 0)
                    resultHistoryDataController.InsertResultHistoryDeltas(weighingAuditDetailID, sbResult.ToString(), false, null);
                else
                    resultHistoryDataController.InsertResultHistoryDeltas(auditID, sbResult.ToString(), false, null);
            }
        }

        /// <summary>
        /// Builds the update XML, records it as a history delta, then applies it with
        /// UpdateResultXML, using dbTransaction for both when one is given, and returns the XML to
        /// the caller. A null or empty list returns string.Empty without calling the history
        /// controller or the repository. The BelongsTo, ObjectID, FileName and AuditID header
        /// elements describe the whole batch and appear once, before the first Result block.
        /// </summary>
        public string UpdateManyXML(List<Result> domainObject, string belongsTo = "",long objectID=-1,string fileName="",long auditID=-1,long weighingAuditDetailID=-1, DbTransaction dbTransaction = null)
        {
            string resultDelta = string.Empty;
            if (domainObject != null && domainObject.Count > 0)
            {
                StringBuilder sbResult = new StringBuilder("<JOB>");
                // belongsTo and fileName pass through ReplaceSepciaCharacterXML, like the
                // per-result text fields.
                sbResult.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(belongsTo) + "</BelongsTo>");
                // objectID and auditID keep their -1 defaults when the caller passes nothing, so
                // the consumer receives -1 rather than an empty element.
                sbResult.AppendLine("<ObjectID>" + Convert.ToString(objectID) + "</ObjectID>");
                sbResult.AppendLine("<FileName>" + Global.ReplaceSepciaCharacterXML(fileName) + "</FileName>");
                sbResult.AppendLine("<AuditID>" + Convert.ToString(auditID) + "</AuditID>");

                foreach (Result result in domainObject)
                {
                    sbResult.AppendLine("<Result>");
                    // Every block here starts with the existing ResultID, whereas the insert
                    // builder writes a real id only for old records.
                    sbResult.AppendLine("<ResultID>" + result.ResultID.ToString() + "</ResultID>");
                    sbResult.AppendLine("<LocationID>" + result.LocationID.ToString() + "</LocationID>");
                    sbResult.AppendLine("<JobID>" + result.JobID.ToString() + "</JobID>");
                    sbResult.AppendLine("<SampleID>" + result.SampleID.ToString() + "</SampleID>");
                    sbResult.AppendLine("<ElementID>" + result.ElementID.ToString() + "</ElementID>");
                    // This block carries fewer fields than the insert layout. Digest and analysis
                    // codes, element symbol and name, equation id, reportable, detection limit,
                    // increment, significant figure, worksheet printing, weight column, negatives,
                    // report order and TestID are not written.
                    if (result.Entry != null)
                        sbResult.AppendLine("<Entry>" + Convert.ToString(result.Entry, CultureInfo.InvariantCulture) + "</Entry>");
                    
                    // ReportedUnitID is written with ToString and no null check, so a null value
                    // still produces the element, just empty; StatusID and StandardID below follow
                    // the same rule.
                    sbResult.AppendLine("<ReportedUnitID>" + result.ReportedUnitID.ToString() + "</ReportedUnitID>");
                    if (string.IsNullOrWhiteSpace(result.FormatedEntry))
                        sbResult.AppendLine("<FormatedEntry></FormatedEntry>");
                    else
                        sbResult.AppendLine("<FormatedEntry>" + Global.ReplaceSepciaCharacterXML(result.FormatedEntry.ToString()) + "</FormatedEntry>");

                    if (result.OriginalUnitID != null)
                        sbResult.AppendLine("<OriginalUnitID>" + result.OriginalUnitID.ToString() + "</OriginalUnitID>");
                    else
                        sbResult.AppendLine("<OriginalUnitID></OriginalUnitID>");

                    sbResult.AppendLine("<Flags>" + result.Flags.ToString() + "</Flags>");
                    if (string.IsNullOrWhiteSpace(result.AppliedEquation))
                        sbResult.AppendLine("<AppliedEquation></AppliedEquation>");
                    else
                        sbResult.AppendLine("<AppliedEquation>" + Global.ReplaceSepciaCharacterXML(result.AppliedEquation.ToString()) + "</AppliedEquation>");
                    sbResult.AppendLine("<StatusID>" + result.StatusID.ToString() + "</StatusID>");
                    if (result.LastUpdatedOn.ToString() != "")
                        sbResult.AppendLine("<LastUpdatedOn>" + result.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    else
                        sbResult.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                    if (string.IsNullOrWhiteSpace(result.LastUpdatedBy))
                        sbResult.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                    else
                        sbResult.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(result.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");
                    if (result.CreatedOn.ToString() != "")
                        sbResult.AppendLine("<CreatedOn>" + result.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                    else
                        sbResult.AppendLine("<CreatedOn></CreatedOn>");
                    if (string.IsNullOrWhiteSpace(result.CreatedBy))
                        sbResult.AppendLine("<CreatedBy></CreatedBy>");
                    else
                        sbResult.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(result.CreatedBy.ToString()) + "</CreatedBy>");
                    sbResult.AppendLine("<StandardID>" + result.StandardID.ToString() + "</StandardID>");
                    if (result.InstrumentRawData != null)
                        sbResult.AppendLine("<InstrumentRawData>" + result.InstrumentRawData.GetValueOrDefault(result.Entry.GetValueOrDefault(0.00M)).ToString(CultureInfo.InvariantCulture) + "</InstrumentRawData>");
                    
                    if (string.IsNullOrWhiteSpace(result.InstrumentRawDataUnit))
                        sbResult.AppendLine("<InstrumentRawDataUnit></InstrumentRawDataUnit>");
                    else
                        sbResult.AppendLine("<InstrumentRawDataUnit>" + Global.ReplaceSepciaCharacterXML(result.InstrumentRawDataUnit.ToString()) + "</InstrumentRawDataUnit>");
                    if (result.CatchWeight == null)
                        sbResult.AppendLine("<CatchWeight></CatchWeight>");
                    else
                        sbResult.AppendLine("<CatchWeight>" + result.CatchWeight.GetValueOrDefault().ToString(CultureInfo.InvariantCulture) + "</CatchWeight>");
                    
                    // The 0.00M fallback applies only to a null RepEntry, which this branch
                    // excludes, so the actual value is written in invariant format.
                    if (result.RepEntry != null)
                        sbResult.AppendLine("<RepEntry>" + result.RepEntry.GetValueOrDefault(0.00M).ToString(CultureInfo.InvariantCulture) + "</RepEntry>");

                    if (!string.IsNullOrWhiteSpace(result.RepFormatedEntry))
                        sbResult.AppendLine("<RepFormatedEntry>" + Global.ReplaceSepciaCharacterXML(result.RepFormatedEntry.ToString()) + "</RepFormatedEntry>");
                    else
                        sbResult.AppendLine("<RepFormatedEntry></RepFormatedEntry>");
                    

                    if (!string.IsNullOrWhiteSpace(result.RepDetectionLimit))
                        sbResult.AppendLine("<RepDetectionLimit>" + Global.ReplaceSepciaCharacterXML(result.RepDetectionLimit) + "</RepDetectionLimit>");
                    else
                        sbResult.AppendLine("<RepDetectionLimit></RepDetectionLimit>");

                    if (!string.IsNullOrWhiteSpace(result.RepResultIncrement))
                        sbResult.AppendLine("<RepResultIncrement>" + Global.ReplaceSepciaCharacterXML(result.RepResultIncrement) + "</RepResultIncrement>");
                    else
                        sbResult.AppendLine("<RepResultIncrement></RepResultIncrement>");

                    if (result.RepSignificantFigure != null)
                        sbResult.AppendLine("<RepSignificantFigure>" + result.RepSignificantFigure.ToString() + "</RepSignificantFigure>");
                    else
                        sbResult.AppendLine("<RepSignificantFigure></RepSignificantFigure>");

                    if (!string.IsNullOrWhiteSpace(result.RepReportedName))
                        sbResult.AppendLine("<RepReportedName>" + Global.ReplaceSepciaCharacterXML(result.RepReportedName) + "</RepReportedName>");
                    else
                        sbResult.AppendLine("<RepReportedName></RepReportedName>");

                    if (result.RepUnitID != null)
                        sbResult.AppendLine("<RepUnitID>" + result.RepUnitID.ToString() + "</RepUnitID>");
                    else
                        sbResult.AppendLine("<RepUnitID></RepUnitID>");

                    if (!string.IsNullOrWhiteSpace(result.Text))
                        sbResult.AppendLine("<Text>" + Global.ReplaceSepciaCharacterXML(result.Text) + "</Text>");
                    else
                        sbResult.AppendLine("<Text></Text>");

                    if (string.IsNullOrWhiteSpace(result.DisplayFormat))
                        sbResult.AppendLine("<DisplayFormat></DisplayFormat>");
                    else
                        sbResult.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(result.DisplayFormat) + "</DisplayFormat>");

                    if (string.IsNullOrWhiteSpace(result.ReportedFormat))
                        sbResult.AppendLine("<ReportedFormat></ReportedFormat>");
                    else
                        sbResult.AppendLine("<ReportedFormat>" + Global.ReplaceSepciaCharacterXML(result.ReportedFormat) + "</ReportedFormat>");

                    if (string.IsNullOrWhiteSpace(result.EquationText))
                        sbResult.AppendLine("<EquationText></EquationText>");
                    else
                        sbResult.AppendLine("<EquationText>" + Global.ReplaceSepciaCharacterXML(result.EquationText) + "</EquationText>");

                    if (string.IsNullOrWhiteSpace(result.MinDL))
                        sbResult.AppendLine("<MinDL></MinDL>");
                    else
                        sbResult.AppendLine("<MinDL>" + Global.ReplaceSepciaCharacterXML(result.MinDL) + "</MinDL>");

                    if (string.IsNullOrWhiteSpace(result.MinDLDisplay))
                        sbResult.AppendLine("<MinDLDisplay></MinDLDisplay>");
                    else
                        sbResult.AppendLine("<MinDLDisplay>" + Global.ReplaceSepciaCharacterXML(result.MinDLDisplay) + "</MinDLDisplay>");

                    if (string.IsNullOrWhiteSpace(result.MaxDL))
                        sbResult.AppendLine("<MaxDL></MaxDL>");
                    else
                        sbResult.AppendLine("<MaxDL>" + Global.ReplaceSepciaCharacterXML(result.MaxDL) + "</MaxDL>");

                    if (string.IsNullOrWhiteSpace(result.MaxDLDisplay))
                        sbResult.AppendLine("<MaxDLDisplay></MaxDLDisplay>");
                    else
                        sbResult.AppendLine("<MaxDLDisplay>" + Global.ReplaceSepciaCharacterXML(result.MaxDLDisplay) + "</MaxDLDisplay>");

                    // A null WorksheetOrder gives an empty element here, whereas the insert
                    // builder writes 0.
                    if (result.WorksheetOrder.HasValue)
                        sbResult.AppendLine("<WorksheetOrder>" + result.WorksheetOrder.ToString() + "</WorksheetOrder>");
                    else
                        sbResult.AppendLine("<WorksheetOrder></WorksheetOrder>");

                    sbResult.AppendLine("</Result>");
                }
                sbResult.AppendLine("</JOB>");
                // The same string serves as the history delta, the repository update and the
                // return value, so all three stay identical.
                resultDelta = sbResult.ToString();
                ResultHistoryDataController resultHistoryDataController = new ResultHistoryDataController();
                // The delta is written before the update and both share dbTransaction, so when a
                // transaction is supplied they commit or roll back together; without one, the two
                // calls are not tied together. The true argument marks this as an update delta.
                if (weighingAuditDetailID > 0)
                {
                    resultHistoryDataController.InsertResultHistoryDeltas(weighingAuditDetailID, resultDelta, true, dbTransaction);
                }
                else
                {
                    resultHistoryDataController.InsertResultHistoryDeltas(auditID, resultDelta, true, dbTransaction);
                }
                repository.UpdateResultXML(sbResult.ToString(), dbTransaction);
            }
            return resultDelta;
        }

        /// <summary>
        /// Sends a reduced update with only ResultID, Entry, FormatedEntry, Flags and the
        /// last-updated stamp for each result. There is no null or empty guard: a null list throws
        /// at the foreach, and an empty list still sends the JOB tags with no Result blocks.
        /// </summary>
        public void UpdateResultXMLBalance(List<Result> domainObject)
        {
            StringBuilder sbResult = new StringBuilder("<JOB>");

            foreach (Result result in domainObject)
            {
                sbResult.AppendLine("<Result>");
                sbResult.AppendLine("<ResultID>" + result.ResultID.ToString() + "</ResultID>");

                // Entry is omitted when null, while FormatedEntry is always present and empty when
                // blank.
                if (result.Entry != null)
                    sbResult.AppendLine("<Entry>" + Convert.ToString(result.Entry, CultureInfo.InvariantCulture) + "</Entry>");
                if (string.IsNullOrWhiteSpace(result.FormatedEntry))
                    sbResult.AppendLine("<FormatedEntry></FormatedEntry>");
                else
                    sbResult.AppendLine("<FormatedEntry>" + Global.ReplaceSepciaCharacterXML(result.FormatedEntry.ToString()) + "</FormatedEntry>");
                sbResult.AppendLine("<Flags>" + result.Flags.ToString() + "</Flags>");
                if (result.LastUpdatedOn.ToString() != "")
                    sbResult.AppendLine("<LastUpdatedOn>" + result.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                else
                    sbResult.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                if (string.IsNullOrWhiteSpace(result.LastUpdatedBy))
                    sbResult.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                else
                    sbResult.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(result.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");

                sbResult.AppendLine("</Result>");
            }
            sbResult.AppendLine("</JOB>");
            repository.UpdateResultXMLBalance(sbResult.ToString());
        }

        /// <summary>
        /// The same XML goes first to the balance update and then to the ixverention insert, in
        /// that order.
        /// </summary>
        public void UpdateResultXMLValueOnIntergration(List<Result> domainObject)
        {
            // The per-result layout matches UpdateResultXMLBalance field for field, and like it
            // there is no null guard on the list.
            StringBuilder sbResult = new StringBuilder("<JOB>");

            foreach (Result result in domainObject)
            {
                sbResult.AppendLine("<Result>");
                sbResult.AppendLine("<ResultID>" + result.ResultID.ToString() + "</ResultID>");

                if (result.Entry != null)
                    sbResult.AppendLine("<Entry>" + Convert.ToString(result.Entry, CultureInfo.InvariantCulture) + "</Entry>");
                if (string.IsNullOrWhiteSpace(result.FormatedEntry))
                    sbResult.AppendLine("<FormatedEntry></FormatedEntry>");
                else
                    sbResult.AppendLine("<FormatedEntry>" + Global.ReplaceSepciaCharacterXML(result.FormatedEntry.ToString()) + "</FormatedEntry>");
                sbResult.AppendLine("<Flags>" + result.Flags.ToString() + "</Flags>");
                if (result.LastUpdatedOn.ToString() != "")
                    sbResult.AppendLine("<LastUpdatedOn>" + result.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                else
                    sbResult.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                if (string.IsNullOrWhiteSpace(result.LastUpdatedBy))
                    sbResult.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                else
                    sbResult.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(result.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");

                sbResult.AppendLine("</Result>");
            }
            sbResult.AppendLine("</JOB>");
            repository.UpdateResultXMLBalance(sbResult.ToString());
            repository.InsertResultIxverentionResultXML(sbResult.ToString());
        }

        /// <summary>
        /// Sends only ResultID and StatusID for each result. A null StatusID is encoded as -1
        /// rather than an empty element, so every block carries a number.
        /// </summary>
        public void UpdateResultXMLStatus(List<Result> domainObject)
        {
            StringBuilder sbResult = new StringBuilder("<JOB>");

            foreach (Result result in domainObject)
            {
                sbResult.AppendLine("<Result>");
                sbResult.AppendLine("<ResultID>" + result.ResultID.ToString() + "</ResultID>");
                if (result.StatusID != null)
                    sbResult.AppendLine("<StatusID>" + result.StatusID.ToString() + "</StatusID>");
                else
                    sbResult.AppendLine("<StatusID>-1</StatusID>");
                sbResult.AppendLine("</Result>");
            }
            sbResult.AppendLine("</JOB>");
            repository.UpdateResultXMLStatus(sbResult.ToString());
        }

        /// <summary>
        /// Calling ToString on a string returns the same text, but it also makes a null argument
        /// throw a NullReferenceException before the repository is reached.
        /// </summary>
        public void DeleteResultByElementIDXML(string elementXML)
        {
            repository.DeleteResultByElementIDXML(elementXML.ToString());
        }

        /// <summary>
        /// Same pass-through as DeleteResultByElementIDXML: a null argument throws here, and any
        /// other string goes to the repository unchanged.
        /// </summary>
        public void DeleteResultBySampleIDXML(string sampleXML)
        {
            repository.DeleteResultBySampleIDXML(sampleXML.ToString());
        }

        /// <summary>
        /// The sample XML is forwarded unchanged to InsertJobStandardEntries; a null argument
        /// throws before the call.
        /// </summary>
        public void InsertJobStandardEntriesXML(string sampleXML)
        {
            repository.InsertJobStandardEntries(sampleXML.ToString());
        }
        /// <summary>
        /// Flattens the ids into one comma-separated string, so [5, 9, 12] becomes 5,9,12 in a
        /// single repository call; a null list throws at ToArray.
        /// </summary>
        public void DeleteResultByIDs(List<long> resultIDs, DbTransaction dbTransaction = null)
        {
            long[] arrResultIds = resultIDs.ToArray();
            string strResultIDs = string.Join(",", arrResultIds);
            repository.DeleteResultByIDs(strResultIDs, dbTransaction);
        }

		/// <summary>
		/// Saves one object with no transaction.
		/// </summary>
		public void UpdateOne(Result domainObject)
		{
			// Business code here
			repository.Save(domainObject);
		}

		/// <summary>
		/// Saves each result separately with no shared transaction, so a failure partway through
		/// leaves the earlier saves in place.
		/// </summary>
		public void UpdateMany(List<Result> domainObject)
		{
			// Business code here
            foreach (Result b in domainObject)
            {
                repository.Save(b);
            }
		}

		/// <summary>
		/// Only the object's ResultID is used; its other fields are ignored.
		/// </summary>
		public void DeleteOne(Result domainObject)
		{
			// Business code here
			repository.Remove(domainObject.ResultID);
		}
        /// <summary>
        /// Passes the sample id together with the job id; no checks are made on either value here.
        /// </summary>
        public void DeleteResultBySampleID(long sampleID,long jobID)
        {
            repository.DeleteResultBySampleID(sampleID, jobID);
        }

        /// <summary>
        /// elementID is an int while jobID is a long; both go to the repository as given.
        /// </summary>
        public void DeleteResultByElementID(int elementID, long jobID)
        {
            repository.DeleteResultByElementID(elementID,jobID);
        }

		/// <summary>
		/// Removes results one by one by ResultID with no transaction, so an exception midway
		/// leaves the earlier removals done.
		/// </summary>
		public void DeleteMany(List<Result> domainObject)
		{
			// Business code here
            foreach (Result b in domainObject)
            {
                repository.Remove(b.ResultID);
            }
		}

        /// <summary>
        /// Turns a comma-separated id string into a Sample document with one Test and TestID block
        /// per piece, and lets the repository create and return the results. The pieces are not
        /// trimmed or checked as numbers, so "4, 7" produces TestID values "4" and " 7"; a null
        /// argument throws at Split.
        /// </summary>
        public List<Result> CreateAndGetResults(string commaSeparatedTestIds)
        {
            string[] arrTestIds = commaSeparatedTestIds.Split(',');
            StringBuilder sbTests = new StringBuilder("<Sample>");
            foreach (string strTestID in arrTestIds)
            {
                sbTests.AppendLine("<Test>");
                sbTests.AppendLine("<TestID>" + strTestID + "</TestID>");
                sbTests.AppendLine("</Test>");
            }
            sbTests.AppendLine("</Sample>");

            return repository.CreateAndGetResults(sbTests.ToString());
        }

        /// <summary>
        /// Unpacks the positional arrays of WCFSearchParameter into named values and passes them to
        /// GetResultSearch. The positions are fixed: SearchBigInts needs at least 4 entries,
        /// SearchInts at least 12 and SearchStrings at least 5, or the indexing throws. Four of the
        /// strings are first combined with their operators through SearchHelper.StringOp, while the
        /// remaining operators and the suite string are passed as they are.
        /// </summary>
        public List<Result> Search(WCFSearchParameter domainObject)
        {
            long? intwhereID1 = domainObject.SearchBigInts[0];
            long? intwhereID2 = domainObject.SearchBigInts[1];
            long? intwhereID3 = domainObject.SearchBigInts[2];
            long? intintJobID = domainObject.SearchBigInts[3];
            int? intintSampleID = domainObject.SearchInts[0];
            int? intintLocationID = domainObject.SearchInts[1];
            int? intintResultID = domainObject.SearchInts[2];
            int? intResultParam1Op = domainObject.SearchInts[3];
            int? intResultParam2Op = domainObject.SearchInts[4];
            int? intResultParam3OP = domainObject.SearchInts[5];
            int? intBatchSearchOp = domainObject.SearchInts[6];
            int? intJobSearchOp = domainObject.SearchInts[7];
            int? intSampleSearchOp = domainObject.SearchInts[8];
            // The operator read from SearchInts index 9 is paired with the string at SearchStrings
            // index 3 in the StringOp call below.
            int? intOriginalResultSearchOp = domainObject.SearchInts[9];
            int? intReportedResultSearchOp = domainObject.SearchInts[10];
            int? intintRepeatNumber = domainObject.SearchInts[11];
            string strstrBatchList = domainObject.SearchStrings[0];
            string strstrJobList = domainObject.SearchStrings[1];
            string strstrSampleList = domainObject.SearchStrings[2];
            string strstrJobName = domainObject.SearchStrings[3];
            string strstrSuitID = domainObject.SearchStrings[4];
            // The argument order in this call differs from the order the values are read above;
            // for example, intintJobID comes after the four StringOp results. Edits must follow
            // the repository signature, not the array layout.
            return repository.GetResultSearch(intwhereID1, intwhereID2, intwhereID3, intResultParam1Op, intResultParam2Op, intResultParam3OP, intintSampleID, intintLocationID, intintResultID, SearchHelper.StringOp(intBatchSearchOp, strstrBatchList), SearchHelper.StringOp(intJobSearchOp, strstrJobList), SearchHelper.StringOp(intSampleSearchOp, strstrSampleList), SearchHelper.StringOp(intOriginalResultSearchOp, strstrJobName), intintJobID, intReportedResultSearchOp, intintRepeatNumber, strstrSuitID);
        }

        /// <summary>
        /// Creating a job's results is left entirely to the repository, which receives the audit id
        /// along with the job id.
        /// </summary>
        public void CreateJobResults(long jobID, long auditID)
        {
            repository.CreateJobResults(jobID, auditID);
        }

        /// <summary>
        /// testInfoXML is forwarded unchanged with the job and audit ids; no XML is built or
        /// checked here.
        /// </summary>
        public void CreateJobTestsAndResultsWithTestInfoXML(long jobID, string testInfoXML,long auditID)
        {
            repository.CreateJobTestsAndResultsWithTestInfoXML(jobID, testInfoXML, auditID);
        }

        public bool ResultInstrumentUpdateXML(Dictionary<string, string> symbolSwap, string XMLfilePath, int startSampleSequanceFromJob, int numberOfSampleSkipfromRaw, int numberofSampleCount, long jobID)
        {
            bool blnIsRealeased = false;
            try
            {
                string strXMLPath = XMLfilePath;

                DataSet dsResultXml = new DataSet();
                FileStream fsReadXml = new FileStream(strXMLPath, FileMode.Open);
                
                List<JobElement> jobElementList = new List<JobElement>();
                List<long> jobIds =new List<long>();

                jobIds.Add(jobID);

                JobElementDataController jobElementDataController = new JobElementDataController();
                jobElementDataController.GetManyByJobID(jobIds);
                dsResultXml.ReadXml(fsReadXml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return blnIsRealeased;
        }

        /// <summary>
        /// Rejects zero and negative client ids before the repository call, so clientID 0 throws
        /// while 1 passes through.
        /// </summary>
        public List<Result> GetResultsByClientMappingSamples(int clientID)
        {
            if (clientID < 1)
            {
                throw new Exception("You must supply a Client ID for Result.GetResultsByClientMappingSamples.");
            }
            // Business code here
            return repository.GetResultsByClientMappingSamples(clientID);
        }

        /// <summary>
        /// Returns the results for one sample with no validation of sampleID.
        /// </summary>
        public List<Result> GetResultBySampleID(long sampleID)
        {
            return repository.GetResultBySampleID(sampleID);
        }

        /// <summary>
        /// The caller supplies the finished report XML; it is forwarded with the job id as it
        /// stands.
        /// </summary>
        public void ResultReportInsertXML(string xml, long jobID)
        {
            repository.ResultReportInsertXML(xml, jobID);
        }

        /// <summary>
        /// samplecategoryList is a string passed alongside the single category id; neither is
        /// checked here.
        /// </summary>
        public void ResultReportInsert(long jobID, int samplecategoryID, string samplecategoryList)
        {
            repository.ResultReportInsert(jobID,samplecategoryID,samplecategoryList);
        }

        /// <summary>
        /// Builds one new Result for each scheme element of each test's suite, seeding it from the
        /// test (location, job, sample, test id and audit stamps) and from the scheme element
        /// (codes, units, reporting settings), then inserts the batch. Scheme elements for all
        /// suites are loaded in one call and the units they reference in one more, and the inserts
        /// run without a transaction.
        /// </summary>
        public List<Result> CreateResultsForTests(List<Test> tests)
        {
            // Suite ids are joined without removing duplicates, so two tests on suite 3 give
            // "3,3". Each test still matches every element whose SchemeID equals its SuiteID, so a
            // suite shared by two tests produces a full set of results for each test.
            string suiteIDs = string.Join(",", tests.Select(x => x.SuiteID));
            SchemeElementDataController schemeElementDataController = new SchemeElementDataController();
            List<SchemeElement> SchemeElements = schemeElementDataController.GetManySchemeElementsBySchemeIDs(suiteIDs, null);

            UnitDataController unitDataController = new UnitDataController();

            List<Unit> units = new List<Unit>();

            if (SchemeElements != null && SchemeElements.Any())
            {
                // Collects the original and reported unit IDs so units are fetched in one call.
                // Scheme elements with no reported unit contribute only their original unit.
                List<int> unitIds = SchemeElements.Select(x => x.UnitID).Union(SchemeElements.Where(x => x != null && x.ReportedUnitID.HasValue).Select(x => x.ReportedUnitID.Value)).Distinct().ToList();
                if (unitIds.Count > 0)
                {
                    // units stays an empty list when there are no scheme elements or no ids, so
                    // the lookups below find no unit and the unit-name checks never set their
                    // bits.
                    units = unitDataController.GetMany(unitIds);
                }
            }

            decimal entryValueDumb;
            decimal? entryValue;
            string entryValueString;
            Unit originalUnit, reportedUnit;
            List<Result> results = new List<Result>();

            foreach (Test test in tests)
            {
                // Elements are matched to a test by SchemeID equal to SuiteID; an element whose
                // scheme matches no test produces no result.
                foreach (SchemeElement schemeElement in SchemeElements.Where(x => x.SchemeID == test.SuiteID))
                {
                    // Null entries in the unit list are skipped before matching, and if several
                    // units share an id the first one wins. An element with no reported unit
                    // compares a UnitID against null, which never matches, so reportedUnit stays
                    // null.
                    originalUnit = units.Where(x => x != null).FirstOrDefault(s => s.UnitID == schemeElement.UnitID);
                    reportedUnit = units.Where(x => x != null).FirstOrDefault(s => s.UnitID == schemeElement.ReportedUnitID);

                    entryValue = null;
                    entryValueString = string.Empty;
                    // DefaultValue seeds the entry. The raw text always becomes FormatedEntry, but
                    // Entry is set only if the text parses as a decimal with the invariant
                    // culture. With NumberStyles.Any, "1,250.5" parses to 1250.5 and " 3 " to 3,
                    // while text such as "abc" leaves Entry null but still appears in
                    // FormatedEntry.
                    if (!string.IsNullOrWhiteSpace(schemeElement.DefaultValue))
                    {
                        entryValueString = schemeElement.DefaultValue;
                        entryValueDumb = 0.00M;
                        if (Decimal.TryParse(entryValueString, NumberStyles.Any, CultureInfo.InvariantCulture, out entryValueDumb))
                        {
                            entryValue = entryValueDumb;
                        }
                    }

                    // ReportedUnitID and RepUnitID both take the element's reported unit, and
                    // WorksheetOrder starts equal to ReportOrder. Flags starts at 0, so the bit
                    // checks below build it up from nothing.
                    Result result = new Result()
                    {
                        LocationID = test.LocationID,
                        JobID = test.JobID,
                        SampleID = test.SampleID,
                        LastUpdatedOn = test.LastUpdatedOn,
                        LastUpdatedBy = test.LastUpdatedBy,
                        CreatedOn = test.CreatedOn,
                        CreatedBy = test.CreatedBy,
                        TestID = test.TestID,
                        ElementID = schemeElement.ElementID,
                        DigestCode = schemeElement.DigestCode,
                        AnalysisCode = schemeElement.AnalysisCode ?? string.Empty,
                        ElementSymbol = schemeElement.ElementSymbol,
                        OriginalUnitID = schemeElement.UnitID,
                        ReportedUnitID = schemeElement.ReportedUnitID,
                        RepUnitID = schemeElement.ReportedUnitID,
                        EquationID = schemeElement.EquationID,
                        ReportedName = schemeElement.ReportedName,
                        Reportable = schemeElement.Reported,
                        DetectionLimit = schemeElement.DetectionLimit,
                        ResultIncrement = schemeElement.ResultIncrement,
                        SignificantFigure = schemeElement.SignificantFigure,
                        PrintWorkSheet = schemeElement.PrintWorkSheet,
                        WeightColumn = schemeElement.WeightColumn,
                        AllowNegatives = schemeElement.AllowNegatives,
                        ReportOrder = schemeElement.ReportOrder,
                        WorksheetOrder = schemeElement.ReportOrder,
                        Flags = 0,
                        Entry = entryValue,
                        FormatedEntry = entryValueString
                    };

                    // Each check tests one bit of the element's long Flags and sets a different
                    // bit on the result, so the mapping is by position, not a copy. For example,
                    // scheme flags 12 (bits 4 and 8) give result flags 16 | 2 = 18 and a
                    // FormatedEntry of "NR".
                    if ((schemeElement.Flags & 1L) == 1L)
                        result.Flags = result.Flags | 1;

                    if ((schemeElement.Flags & 134217728L) == 134217728L)
                        result.Flags = result.Flags | 32768;

                    if ((schemeElement.Flags & 4L) == 4L)
                        result.Flags = result.Flags | 16;

                    // This bit replaces whatever DefaultValue put in FormatedEntry but leaves
                    // Entry with its parsed value. The Rep copies made further down run after this
                    // step, so RepFormatedEntry also becomes "NR".
                    if ((schemeElement.Flags & 8L) == 8L)
                    {
                        result.FormatedEntry = "NR";
                        result.Flags = result.Flags | 2;
                    }

                    if ((schemeElement.Flags & 16777216L) == 16777216L)
                        result.Flags = result.Flags | 32;

                    // These two bits come from the units rather than the scheme flags. A unit
                    // whose UnitName is exactly "TBD", compared case-sensitively, sets 128 for the
                    // original side and 256 for the reported side.
                    if (originalUnit != null && originalUnit.UnitName == "TBD")
                        result.Flags = result.Flags | 128;

                    if (reportedUnit != null && reportedUnit.UnitName == "TBD")
                        result.Flags = result.Flags | 256;

                    if ((schemeElement.Flags & 32L) == 32L)
                        result.Flags = result.Flags | 4096;

                    if ((schemeElement.Flags & 67108864L) == 67108864L)
                        result.Flags = result.Flags | 512;

                    if ((schemeElement.Flags & 512L) == 512L)
                        result.Flags = result.Flags | 65536;

                    if ((schemeElement.Flags & 2048L) == 2048L)
                        result.Flags = result.Flags | 2097152;

                    if ((schemeElement.Flags & 1024L) == 1024L)
                        result.Flags = result.Flags | 1048576;

                    if ((schemeElement.Flags & 32L) == 32L)
                        result.Flags = result.Flags | 4096;

                    // This mask is above the 32-bit range, so the test depends on the element's
                    // Flags being a long; the L suffix keeps the constant a long.
                    if ((schemeElement.Flags & 8589934592L) == 8589934592L)
                        result.Flags = result.Flags | 8388608;

                    // The Rep fields are copied only after all flag handling, so they reflect the
                    // final FormatedEntry. Every new result starts with StatusID 0 and a null
                    // AppliedEquation.
                    result.AppliedEquation = null;
                    result.StatusID = 0;
                    result.CatchWeight = schemeElement.CatchWeight;
                    result.RepDetectionLimit = result.DetectionLimit;
                    result.RepResultIncrement = result.ResultIncrement;
                    result.RepSignificantFigure = result.SignificantFigure;
                    result.RepEntry = result.Entry;
                    result.RepFormatedEntry = result.FormatedEntry;
                    result.RepReportedName = schemeElement.ReportedName;
                    result.DisplayFormat = schemeElement.DisplayFormat;
                    result.ReportedFormat = schemeElement.ReportedFormat;
                    result.EquationText = schemeElement.EquationText;
                    result.MinDL = schemeElement.MinDL;
                    result.MinDLDisplay = schemeElement.MinDLDisplay;
                    result.MaxDL = schemeElement.MaxDL;
                    result.MaxDLDisplay = schemeElement.MaxDLDisplay;

                    results.Add(result);
                }
            }

            // The insert goes through a new controller instance, but it shares the static
            // repository, so the effect is the same as calling InsertMany on this instance. The
            // returned list holds the objects built above, in the same order.
            return new ResultDataController().InsertMany(results);
        }

        /// <summary>
        /// Serialises results into a Results document, sends it to ProcessManyResultXML and returns
        /// whatever list the repository produces. Unlike the other builders, nullable numbers and
        /// dates are left out entirely when null, text fields are written without a blank check,
        /// and each block also carries ReportedName, OldResultID and ActionRequired. The optional
        /// transaction is passed through unchanged.
        /// </summary>
        public List<Result> ProcessManyResultXML(List<Result> items, DbTransaction dbTransaction = null)
        {
            StringBuilder sbResult = new StringBuilder("<Results>");            

            foreach (Result result in items)
            {
                sbResult.AppendLine("<Result>");
                sbResult.AppendLine("<ResultID>" + result.ResultID.ToString() + "</ResultID>");
                sbResult.AppendLine("<LocationID>" + result.LocationID.ToString() + "</LocationID>");
                sbResult.AppendLine("<JobID>" + result.JobID.ToString() + "</JobID>");
                sbResult.AppendLine("<SampleID>" + result.SampleID.ToString() + "</SampleID>");
                sbResult.AppendLine("<ElementID>" + result.ElementID.ToString() + "</ElementID>");
                // Text values here go to Global.ReplaceSepciaCharacterXML directly, without the
                // IsNullOrWhiteSpace branch the other builders use.
                sbResult.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(result.DigestCode) + "</DigestCode>");
                sbResult.AppendLine("<AnalysisCode>" + Global.ReplaceSepciaCharacterXML(result.AnalysisCode) + "</AnalysisCode>");
                sbResult.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(result.ElementSymbol) + "</ElementSymbol>"); 
                if (result.Entry.HasValue)
                    sbResult.AppendLine("<Entry>" + result.Entry.Value.ToString(CultureInfo.InvariantCulture) + "</Entry>");
                if (result.OriginalUnitID.HasValue)
                    sbResult.AppendLine("<OriginalUnitID>" + result.OriginalUnitID.Value.ToString() + "</OriginalUnitID>");
                if (result.ReportedUnitID.HasValue)
                    sbResult.AppendLine("<ReportedUnitID>" + result.ReportedUnitID.Value.ToString() + "</ReportedUnitID>");

                sbResult.AppendLine("<FormatedEntry>" + Global.ReplaceSepciaCharacterXML(result.FormatedEntry) + "</FormatedEntry>");
                if (result.EquationID.HasValue)
                    sbResult.AppendLine("<EquationID>" + result.EquationID.Value.ToString() + "</EquationID>");
                sbResult.AppendLine("<ElementName>" + Global.ReplaceSepciaCharacterXML(result.ElementName) + "</ElementName>");
                sbResult.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(result.ReportedName) + "</ReportedName>");
                // Reportable is written with ToString here, while InsertManyXML writes it through
                // Convert.ToInt16, so the two documents can carry different text for the same
                // value.
                sbResult.AppendLine("<Reportable>" + result.Reportable.ToString() + "</Reportable>");
                sbResult.AppendLine("<DetectionLimit>" + Global.ReplaceSepciaCharacterXML(result.DetectionLimit) + "</DetectionLimit>");
                sbResult.AppendLine("<ResultIncrement>" + Global.ReplaceSepciaCharacterXML(result.ResultIncrement) + "</ResultIncrement>");
                if (result.SignificantFigure.HasValue)
                    sbResult.AppendLine("<SignificantFigure>" + result.SignificantFigure.Value.ToString() + "</SignificantFigure>");
                if (result.PrintWorkSheet.HasValue)
                    sbResult.AppendLine("<PrintWorkSheet>" + result.PrintWorkSheet.Value.ToString() + "</PrintWorkSheet>");      
                sbResult.AppendLine("<WeightColumn>" + Global.ReplaceSepciaCharacterXML(result.WeightColumn) + "</WeightColumn>");
                if (result.AllowNegatives.HasValue)
                    sbResult.AppendLine("<AllowNegatives>" + result.AllowNegatives.Value.ToString() + "</AllowNegatives>");
                if (result.ReportOrder.HasValue)
                    sbResult.AppendLine("<ReportOrder>" + result.ReportOrder.Value.ToString() + "</ReportOrder>");
                // Flags, like the other nullable numbers in this block, is omitted when null
                // rather than written empty.
                if (result.Flags.HasValue)
                    sbResult.AppendLine("<Flags>" + result.Flags.Value.ToString() + "</Flags>");
                
                sbResult.AppendLine("<AppliedEquation>" + Global.ReplaceSepciaCharacterXML(result.AppliedEquation) + "</AppliedEquation>");
                if (result.StatusID.HasValue)
                    sbResult.AppendLine("<StatusID>" + result.StatusID.Value.ToString() + "</StatusID>");

                if (result.LastUpdatedOn.HasValue)
                    sbResult.AppendLine("<LastUpdatedOn>" + result.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                
                sbResult.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(result.LastUpdatedBy) + "</LastUpdatedBy>");
                if (result.CreatedOn.HasValue)
                    sbResult.AppendLine("<CreatedOn>" + result.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                
                sbResult.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(result.CreatedBy) + "</CreatedBy>");
                // OldResultID is written only by this builder and is omitted when null.
                if (result.OldResultID.HasValue)
                    sbResult.AppendLine("<OldResultID>" + result.OldResultID.Value.ToString() + "</OldResultID>");

                if (result.StandardID.HasValue)
                    sbResult.AppendLine("<StandardID>" + result.StandardID.Value.ToString() + "</StandardID>");
                if (result.InstrumentRawData.HasValue)
                    sbResult.AppendLine("<InstrumentRawData>" + result.InstrumentRawData.Value.ToString(CultureInfo.InvariantCulture) + "</InstrumentRawData>");
                sbResult.AppendLine("<InstrumentRawDataUnit>" + Global.ReplaceSepciaCharacterXML(result.InstrumentRawDataUnit) + "</InstrumentRawDataUnit>");
                if (result.TestID.HasValue)
                    sbResult.AppendLine("<TestID>" + result.TestID.Value.ToString() + "</TestID>");
                if (result.CatchWeight.HasValue)
                    sbResult.AppendLine("<CatchWeight>" + result.CatchWeight.Value.ToString(CultureInfo.InvariantCulture) + "</CatchWeight>");
                
                sbResult.AppendLine("<RepDetectionLimit>" + Global.ReplaceSepciaCharacterXML(result.RepDetectionLimit) + "</RepDetectionLimit>");
                sbResult.AppendLine("<RepResultIncrement>" + Global.ReplaceSepciaCharacterXML(result.RepResultIncrement) + "</RepResultIncrement>");
                if (result.RepSignificantFigure.HasValue)
                    sbResult.AppendLine("<RepSignificantFigure>" + result.RepSignificantFigure.Value.ToString() + "</RepSignificantFigure>");
                if (result.RepUnitID.HasValue)
                    sbResult.AppendLine("<RepUnitID>" + result.RepUnitID.Value.ToString() + "</RepUnitID>");
                sbResult.AppendLine("<RepReportedName>" + Global.ReplaceSepciaCharacterXML(result.RepReportedName) + "</RepReportedName>");
                if (result.RepEntry.HasValue)
                    sbResult.AppendLine("<RepEntry>" + result.RepEntry.Value.ToString(CultureInfo.InvariantCulture) + "</RepEntry>");
                sbResult.AppendLine("<RepFormatedEntry>" + Global.ReplaceSepciaCharacterXML(result.RepFormatedEntry) + "</RepFormatedEntry>");
                
                sbResult.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(result.DisplayFormat) + "</DisplayFormat>");
                sbResult.AppendLine("<ReportedFormat>" + Global.ReplaceSepciaCharacterXML(result.ReportedFormat) + "</ReportedFormat>");
                sbResult.AppendLine("<EquationText>" + Global.ReplaceSepciaCharacterXML(result.EquationText) + "</EquationText>");
                sbResult.AppendLine("<MinDLDisplay>" + Global.ReplaceSepciaCharacterXML(result.MinDLDisplay) + "</MinDLDisplay>");
                sbResult.AppendLine("<MaxDLDisplay>" + Global.ReplaceSepciaCharacterXML(result.MaxDLDisplay) + "</MaxDLDisplay>");
                sbResult.AppendLine("<MinDL>" + Global.ReplaceSepciaCharacterXML(result.MinDL) + "</MinDL>");
                sbResult.AppendLine("<MaxDL>" + Global.ReplaceSepciaCharacterXML(result.MaxDL) + "</MaxDL>");

                // WorksheetOrder is the one nullable number in this block that is written as an
                // empty element instead of being omitted.
                if(!result.WorksheetOrder.HasValue)
                    sbResult.AppendLine("<WorksheetOrder></WorksheetOrder>");
                else
                    sbResult.AppendLine("<WorksheetOrder>" + result.WorksheetOrder.Value.ToString() + "</WorksheetOrder>");

                // ActionRequired passes through ReplaceSepciaCharacterXML like the other text
                // fields.
                if (string.IsNullOrEmpty(result.ActionRequired))
                    sbResult.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sbResult.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(result.ActionRequired) + "</ActionRequired>");

                sbResult.AppendLine("</Result>");


            }
            sbResult.AppendLine("</Results>");
            // The repository's list is returned directly; nothing in this method reads or changes
            // the items after the XML is built.
            return repository.ProcessManyResultXML(sbResult.ToString(), dbTransaction);
        }
    }
}
