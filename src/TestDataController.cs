/*
 * Stores laboratory Test records through one shared TestRepository and keeps related data
 * consistent after writes. Reads and single-row writes go straight to the repository, while bulk
 * creation turns the tests into an XML string that the repository takes in one call. After tests
 * are created or deleted, each distinct job ID involved is passed to
 * JobDataController.ResetLabSectionsAsPerTests. InsertTestsAndResults chains the steps: it inserts
 * the tests, builds Result rows from scheme elements with GetAssociatedResults, inserts those,
 * then links additional units and limits to the new result IDs. An optional DbTransaction is
 * passed along most bulk paths so callers can run the steps in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using System.Data.Common;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Xml.Linq;




namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the bigint-keyed controller contract for Test. Instances hold no state of their
    /// own, so a new instance, like the one InsertTestsAndResults creates, reaches the same
    /// repository.
    /// </summary>
    public class TestDataController : IDALDataBigIntController<Test>
    {
        /// <summary>
        /// Created once by the static constructor and shared by every instance of this type; each
        /// repository call below goes through this one object.
        /// </summary>
        static TestRepository repository;

        /// <summary>
        /// Runs once before the type is first used, so the repository exists before any member can
        /// call it.
        /// </summary>
        static TestDataController()
        {
            repository = new TestRepository("Oblavan");
        }
        #region IDALDataController<Test> Members


        public Test GetOne(long iD)
        {
            return repository.GetTestByTestID(iD);
        }

        /// <summary>
        /// Only a null list is rejected, with a plain Exception; an empty list passes and reaches
        /// the repository as an empty string.
        /// </summary>
        public List<Test> GetMany(List<long> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Test.GetMany.");
            }

            // The IDs are sent as one comma-separated string, so a list holding 5 and 7 becomes
            // "5,7".
            return repository.GetManyTestsByTestIDs(string.Join(",", iD));
        }

        public List<Test> GetAll()
        {
            return repository.GetAllFromTest();
        }

        /// <summary>
        /// Returns the same object that was passed in, not a reloaded copy.
        /// </summary>
        public Test InsertOne(Test domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Passes a null transaction; with the explicit second argument the call binds to the
        /// two-parameter overload instead of calling itself.
        /// </summary>
        public List<Test> InsertMany(List<Test> domainObject)
        {
            return InsertMany(domainObject, null);
        }

        /// <summary>
        /// Adds the tests one at a time in input order. The returned list is new but holds the same
        /// object references as the input. A null input list throws when the loop starts.
        /// </summary>
        public List<Test> InsertMany(List<Test> domainObject, DbTransaction dbTransaction = null)
        {
            List<Test> items = new List<Test>();

            foreach (var s in domainObject)
            {
                repository.Add(s, dbTransaction);
                items.Add(s);
            }
            return items;
        }


        public void UpdateOne(Test domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Each test is saved in its own repository call, with no transaction; the overload below
        /// passes the caller's transaction.
        /// </summary>
        public void UpdateMany(List<Test> domainObject)
        {
            foreach (var s in domainObject)
            {
                repository.Save(s);
            }
        }

        /// <summary>
        /// Same loop, but every Save gets the caller's transaction, so the caller controls whether
        /// the saves commit together.
        /// </summary>
        public void UpdateMany(List<Test> domainObject, DbTransaction dbTransaction)
        {
            foreach (var s in domainObject)
            {
                repository.Save(s, dbTransaction);
            }
        }

        /// <summary>
        /// Removes by TestID, then recomputes the lab sections of the test's job. The reset comes
        /// after the removal, so it runs against the job with this test already gone.
        /// </summary>
        public void DeleteOne(Test domainObject)
        {
            repository.Remove(domainObject.TestID);
            // A new JobDataController is created on each call, and this reset runs without a
            // transaction.
            JobDataController ctrl = new JobDataController();
            ctrl.ResetLabSectionsAsPerTests(domainObject.JobID);
        }

        /// <summary>
        /// All removals run first, then each distinct job is reset once. For tests with JobIDs 10,
        /// 10 and 12, the reset runs twice: once for 10 and once for 12.
        /// </summary>
        public void DeleteMany(List<Test> domainObject)
        {
            foreach (var s in domainObject)
            {
                repository.Remove(s.TestID);
            }

            //list of unique job ids
            var jobIDs = domainObject.Select(obj => obj.JobID).Distinct();

            //if there is a jobid revert the LabSection
            if (jobIDs.Count() > 0)
            {
                // The count check is false only for an empty input list, and in that case no
                // JobDataController is created.
                JobDataController ctrl = new JobDataController();
                foreach (long jobId in jobIDs)
                {
                    ctrl.ResetLabSectionsAsPerTests(jobId);
                }
            }




        }


        #endregion



        #region Methods


        public List<Test> GetManyTestsByTestIDs(string testIDs)
        {
            return repository.GetManyTestsByTestIDs(testIDs);
        }

        public List<Test> GetManyTestsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return repository.GetManyTestsBySampleIDs(sampleIDs, dbTransaction);
        }

        /// <summary>
        /// The JSON string and the checkJob flag go to the repository unchanged; nothing is parsed
        /// here.
        /// </summary>
        public List<Test> GetManyTestsByJsonSampleIDs(string jsonSampleIDs, bool? checkJob, DbTransaction dbTransaction = null)
        {
             return repository.GetManyTestsByJsonSampleIDs(jsonSampleIDs, checkJob, dbTransaction);
        }


        public List<Test> GetManyTestsBySampleID(long sampleID, DbTransaction dbTransaction = null)
        {
            return repository.GetManyTestsBySampleID(sampleID, dbTransaction);
        }
        /// <summary>
        /// Both ID lists are passed as given, with no null check and no transaction.
        /// </summary>
        public List<Test> GetTestsBySampleIDsAndSchemeIDs(string sampleIDs, string schemeIDs)
        {

            return repository.GetTestsBySampleIDsAndSchemeIDs(sampleIDs, schemeIDs);
        }

        /// <summary>
        /// Maps the positional collections of a WCFSearchParameter onto the repository's search
        /// parameters in a fixed order. The indexes are not sequential, so this call alone defines
        /// which slot feeds which parameter. The parameter object must hold at least 3
        /// SearchBigInts, 23 SearchInts, 15 SearchStrings and 9 SearchDates, because indexes 2, 22,
        /// 14 and 8 are read.
        /// </summary>
        public List<Test> Search(WCFSearchParameter domainObject)
        {
            // SearchStrings 0 to 8 are each paired with SearchInts 6 to 14, and SearchStrings 10
            // to 13 with SearchInts 18 to 21, through SearchHelper.StringOp. SearchStrings 9 and
            // 14 are passed without a paired int.
            return repository.GetTestSearch(
                     domainObject.SearchBigInts[0],
                     domainObject.SearchInts[0],
                     domainObject.SearchBigInts[1],
                     domainObject.SearchBigInts[2],
                     domainObject.SearchInts[1],
                     domainObject.SearchInts[17],
                     domainObject.SearchInts[2],
                     domainObject.SearchInts[3],
                     domainObject.SearchDates[0],
                     SearchHelper.StringOp(domainObject.SearchInts[6], domainObject.SearchStrings[0]), domainObject.SearchDates[1],
                     SearchHelper.StringOp(domainObject.SearchInts[7], domainObject.SearchStrings[1]), domainObject.SearchDates[2],
                     SearchHelper.StringOp(domainObject.SearchInts[8], domainObject.SearchStrings[2]), domainObject.SearchDates[3],
                     SearchHelper.StringOp(domainObject.SearchInts[9], domainObject.SearchStrings[3]),
                     SearchHelper.StringOp(domainObject.SearchInts[10], domainObject.SearchStrings[4]), domainObject.SearchDates[4],
                     SearchHelper.StringOp(domainObject.SearchInts[11], domainObject.SearchStrings[5]), domainObject.SearchDates[5],
                     SearchHelper.StringOp(domainObject.SearchInts[12], domainObject.SearchStrings[6]),
                     domainObject.SearchInts[4], domainObject.SearchInts[5],
                     SearchHelper.StringOp(domainObject.SearchInts[18], domainObject.SearchStrings[10]), domainObject.SearchDates[8],
                     SearchHelper.StringOp(domainObject.SearchInts[19], domainObject.SearchStrings[11]),
                     SearchHelper.StringOp(domainObject.SearchInts[13], domainObject.SearchStrings[7]), domainObject.SearchDates[6], SearchHelper.StringOp(domainObject.SearchInts[14], domainObject.SearchStrings[8]), domainObject.SearchDates[7],
                     domainObject.SearchInts[15], domainObject.SearchInts[16],
                     domainObject.SearchStrings[9], SearchHelper.StringOp(domainObject.SearchInts[20], domainObject.SearchStrings[12]),
                     SearchHelper.StringOp(domainObject.SearchInts[21], domainObject.SearchStrings[13]), domainObject.SearchInts[22],
                     domainObject.SearchStrings[14]);
        }

        public List<Test> GetTestByJobID(long iD, DbTransaction dbTransaction = null)
        {
            return repository.GetTestByJobID(iD, dbTransaction);
        }
        /// <summary>
        /// Gets the many test by job ids.
        /// </summary>
        /// <param name="jsonIds">The json ids must be a JSON object {jobids:"jobid,jobid"}</param>
        /// <param name="dbTransaction">The database transaction.</param>
        /// <returns></returns>
        public List<Test> GetManyTestByJobIDs(string jsonIds, DbTransaction dbTransaction = null)
        {
            // Only null is refused. Per the summary, the string is a JSON object carrying
            // comma-separated job IDs, and it goes to the repository unparsed.
            if (jsonIds == null)
            {
                throw new Exception("You must supply jsonIds for Test.GetManyTestsByJobIDs.");
            }


            return repository.GetManyTestsByJobIDs(jsonIds, dbTransaction);
        }

        /// <summary>
        /// Builds a &lt;JOB&gt; XML document with one &lt;Test&gt; element per input and lets the
        /// repository create rows from it. It then resets lab sections for each distinct job,
        /// without a transaction, and returns the repository's list. Unlike
        /// CreateManyTestsXMLString, this XML has no TestID, OriginatorTestID or ActionRequired
        /// elements.
        /// </summary>
        public List<Test> CreateAndGetTests(List<Test> domainObject)
        {
            // The root tag is supplied to the constructor, so an empty input still produces a
            // "<JOB></JOB>" document, and that document is still sent to the repository.
            StringBuilder sb = new StringBuilder("<JOB>");
            foreach (Test test in domainObject)
            {
                sb.AppendLine("<Test>");
                // The non-nullable IDs are written as they are. Each nullable field below writes
                // an empty element when null, so every <Test> carries the same child tags
                // whichever values are missing.
                sb.AppendLine("<LocationID>" + test.LocationID.ToString() + "</LocationID>");
                sb.AppendLine("<JobID>" + test.JobID.ToString() + "</JobID>");
                sb.AppendLine("<SampleID>" + test.SampleID.ToString() + "</SampleID>");
                sb.AppendLine("<SuiteID>" + test.SuiteID.ToString() + "</SuiteID>");
                if (test.SuiteReplicateCount != null)
                    sb.AppendLine("<SuiteReplicateCount>" + test.SuiteReplicateCount.ToString() + "</SuiteReplicateCount>");
                else
                    sb.AppendLine("<SuiteReplicateCount></SuiteReplicateCount>");
                if (test.StatusID != null)
                    sb.AppendLine("<StatusID>" + test.StatusID.ToString() + "</StatusID>");
                else
                    sb.AppendLine("<StatusID></StatusID>");
                if (test.SequenceNo != null)
                    sb.AppendLine("<SequenceNo>" + test.SequenceNo.ToString() + "</SequenceNo>");
                else
                    sb.AppendLine("<SequenceNo></SequenceNo>");
                // Dates use a fixed pattern with the invariant culture, so the text does not
                // depend on the thread's culture. "hh" with "tt" gives a 12-hour clock, so
                // 14:05:09 is written as "02:05:09 PM".
                if (test.DateStarted != null)
                    sb.AppendLine("<DateStarted>" + (((DateTime)test.DateStarted).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</DateStarted>");
                else
                    sb.AppendLine("<DateStarted></DateStarted>");
                // Text fields go through Global.ReplaceSepciaCharacterXML before being placed
                // between the tags; numbers and formatted dates are written directly.
                if (test.StartedBy != null)
                    sb.AppendLine("<StartedBy>" + Global.ReplaceSepciaCharacterXML(test.StartedBy) + "</StartedBy>");
                else
                    sb.AppendLine("<StartedBy></StartedBy>");
                if (test.DateFinished != null)
                    sb.AppendLine("<DateFinished>" + (((DateTime)test.DateFinished).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</DateFinished>");
                else
                    sb.AppendLine("<DateFinished></DateFinished>");
                if (test.FinishedBy != null)
                    sb.AppendLine("<FinishedBy>" + Global.ReplaceSepciaCharacterXML(test.FinishedBy) + "</FinishedBy>");
                else
                    sb.AppendLine("<FinishedBy></FinishedBy>");
                if (test.DateApproved != null)
                    sb.AppendLine("<DateApproved>" + (((DateTime)test.DateApproved).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</DateApproved>");
                else
                    sb.AppendLine("<DateApproved></DateApproved>");
                if (test.ApprovedBy != null)
                    sb.AppendLine("<ApprovedBy>" + Global.ReplaceSepciaCharacterXML(test.ApprovedBy) + "</ApprovedBy>");
                else
                    sb.AppendLine("<ApprovedBy></ApprovedBy>");
                if (test.ReportedOn != null)
                    sb.AppendLine("<ReportedOn>" + (((DateTime)test.ReportedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</ReportedOn>");
                else
                    sb.AppendLine("<ReportedOn></ReportedOn>");
                if (test.ReportedBy != null)
                    sb.AppendLine("<ReportedBy>" + Global.ReplaceSepciaCharacterXML(test.ReportedBy) + "</ReportedBy>");
                else
                    sb.AppendLine("<ReportedBy></ReportedBy>");
                if (test.ReportedName != null)
                    sb.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(test.ReportedName) + "</ReportedName>");
                else
                    sb.AppendLine("<ReportedName></ReportedName>");
                if (test.InvoicedOn != null)
                    sb.AppendLine("<InvoicedOn>" + (((DateTime)test.InvoicedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</InvoicedOn>");
                else
                    sb.AppendLine("<InvoicedOn></InvoicedOn>");
                if (test.InvoicedBy != null)
                    sb.AppendLine("<InvoicedBy>" + Global.ReplaceSepciaCharacterXML(test.InvoicedBy) + "</InvoicedBy>");
                else
                    sb.AppendLine("<InvoicedBy></InvoicedBy>");
                if (test.CancelledOn != null)
                    sb.AppendLine("<CancelledOn>" + (((DateTime)test.CancelledOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</CancelledOn>");
                else
                    sb.AppendLine("<CancelledOn></CancelledOn>");
                if (test.CancelledBy != null)
                    sb.AppendLine("<CancelledBy>" + Global.ReplaceSepciaCharacterXML(test.CancelledBy) + "</CancelledBy>");
                else
                    sb.AppendLine("<CancelledBy></CancelledBy>");
                if (test.Flag != null)
                    sb.AppendLine("<Flag>" + test.Flag.ToString() + "</Flag>");
                else
                    sb.AppendLine("<Flag></Flag>");
                if (test.AnalysisLocationID != null)
                    sb.AppendLine("<AnalysisLocationID>" + test.AnalysisLocationID.ToString() + "</AnalysisLocationID>");
                else
                    sb.AppendLine("<AnalysisLocationID></AnalysisLocationID>");
                if (test.CreatedBy != null)
                    sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(test.CreatedBy) + "</CreatedBy>");
                else
                    sb.AppendLine("<CreatedBy></CreatedBy>");
                if (test.CreatedOn != null)
                    sb.AppendLine("<CreatedOn>" + (((DateTime)test.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</CreatedOn>");
                else
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                if (test.LastUpdatedBy != null)
                    sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(test.LastUpdatedBy) + "</LastUpdatedBy>");
                else
                    sb.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                if (test.LastUpdatedOn != null)
                    sb.AppendLine("<LastUpdatedOn>" + (((DateTime)test.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</LastUpdatedOn>");
                else
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                if (test.InvoiceGroupID != null)
                    sb.AppendLine("<InvoiceGroupID>" + test.InvoiceGroupID.ToString() + "</InvoiceGroupID>");
                else
                    sb.AppendLine("<InvoiceGroupID></InvoiceGroupID>");
                if (test.InvoiceBasis != null)
                    sb.AppendLine("<InvoiceBasis>" + Global.ReplaceSepciaCharacterXML(test.InvoiceBasis) + "</InvoiceBasis>");
                else
                    sb.AppendLine("<InvoiceBasis></InvoiceBasis>");
                if (test.InvoiceID != null)
                    sb.AppendLine("<InvoiceID>" + test.InvoiceID.ToString() + "</InvoiceID>");
                else
                    sb.AppendLine("<InvoiceID></InvoiceID>");
                if (test.InstrumentID != null)
                    sb.AppendLine("<InstrumentID>" + test.InstrumentID.ToString() + "</InstrumentID>");
                else
                    sb.AppendLine("<InstrumentID></InstrumentID>");
                if (test.Instruction != null)
                    sb.AppendLine("<Instruction>" + Global.ReplaceSepciaCharacterXML(test.Instruction) + "</Instruction>");
                else
                    sb.AppendLine("<Instruction></Instruction>");
                if (test.DateAssigned != null)
                    sb.AppendLine("<DateAssigned>" + (((DateTime)test.DateAssigned).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</DateAssigned>");
                else
                    sb.AppendLine("<DateAssigned></DateAssigned>");
                if (test.AssignedTo != null)
                    sb.AppendLine("<AssignedTo>" + Global.ReplaceSepciaCharacterXML(test.AssignedTo) + "</AssignedTo>");
                else
                    sb.AppendLine("<AssignedTo></AssignedTo>");
                if (test.AssignedBy != null)
                    sb.AppendLine("<AssignedBy>" + Global.ReplaceSepciaCharacterXML(test.AssignedBy) + "</AssignedBy>");
                else
                    sb.AppendLine("<AssignedBy></AssignedBy>");
                if (test.AnalysisRequiredOn != null)
                    sb.AppendLine("<AnalysisRequiredOn>" + (((DateTime)test.AnalysisRequiredOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</AnalysisRequiredOn>");
                else
                    sb.AppendLine("<AnalysisRequiredOn></AnalysisRequiredOn>");
                if (test.PendingSignOffBy != null)
                    sb.AppendLine("<PendingSignOffBy>" + Global.ReplaceSepciaCharacterXML(test.PendingSignOffBy) + "</PendingSignOffBy>");
                else
                    sb.AppendLine("<PendingSignOffBy></PendingSignOffBy>");
                if (test.PendingSignOffOn != null)
                    sb.AppendLine("<PendingSignOffOn>" + (((DateTime)test.PendingSignOffOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</PendingSignOffOn>");
                else
                    sb.AppendLine("<PendingSignOffOn></PendingSignOffOn>");
                if (test.AssignedSupervisor != null)
                    sb.AppendLine("<AssignedSupervisor>" + Global.ReplaceSepciaCharacterXML(test.AssignedSupervisor) + "</AssignedSupervisor>");
                else
                    sb.AppendLine("<AssignedSupervisor></AssignedSupervisor>");
                // These three are written with no null check, unlike the fields above, so a null
                // value is handed to Global.ReplaceSepciaCharacterXML as it is.
                sb.AppendLine("<TestRunBy>" + Global.ReplaceSepciaCharacterXML(test.TestRunBy) + "</TestRunBy>");
                sb.AppendLine("<StandardRevNo>" + Global.ReplaceSepciaCharacterXML(test.StandardRevNo) + "</StandardRevNo>");
                sb.AppendLine("<AnalysisCode>" + Global.ReplaceSepciaCharacterXML(test.AnalysisCode) + "</AnalysisCode>");

                //To address the preform
                //Add Source System Test ID
                if (test.PreFormedHeaderID == null)
                    sb.AppendLine("<PreFormedHeaderID></PreFormedHeaderID>");
                else
                    sb.AppendLine("<PreFormedHeaderID>" + test.PreFormedHeaderID.Value.ToString() + "</PreFormedHeaderID>");

                // Only null selects the empty element here, so an empty string goes through the
                // escaping call instead; CreateManyTestsXMLString tests this field with
                // IsNullOrEmpty.
                if (test.SourceSystemTestID == null)
                    sb.AppendLine("<SourceSystemTestID></SourceSystemTestID>");
                else
                    sb.AppendLine("<SourceSystemTestID>" + Global.ReplaceSepciaCharacterXML(test.SourceSystemTestID) + "</SourceSystemTestID>");

                sb.AppendLine("</Test>");
            }

            sb.AppendLine("</JOB>");

            // The returned list comes from the repository and can differ from the input objects,
            // which this method does not update.
            List<Test> newTests = repository.CreateAndGetTests(sb.ToString());

            // Job IDs are read from the input tests, not from the tests the repository returned.
            var jobIDs = domainObject.Select(obj => obj.JobID).Distinct();

            //if there is a jobid revert the LabSection
            if (jobIDs.Count() > 0)
            {
                // A single JobDataController serves every distinct job in the loop.
                JobDataController ctrl = new JobDataController();
                foreach (long jobId in jobIDs)
                {
                    ctrl.ResetLabSectionsAsPerTests(jobId);
                }
            }


            return newTests;
        }

        /// <summary>
        /// Inserts tests and their default results as one chain under the caller's transaction. The
        /// input tests are marked as new and written through ProcessManyTestXML, then expanded into
        /// Result objects by GetAssociatedResults. Those results are inserted, and their additional
        /// units and limits are then linked to the new ResultIDs and inserted. The two override
        /// flags are passed on to GetAssociatedResults, and the method returns the tests the
        /// repository produced.
        /// </summary>
        public List<Test> InsertTestsAndResults(List<Test> newTests, bool willOverrideDataFromExternal = false, bool willOverrideAll = false, DbTransaction dbTransaction = null)
        {
            // An empty list returns early, so no repository, result or job call happens; a null
            // list throws here.
            if (newTests.Count < 1)
                return new List<Test>();
            // Changes the caller's objects: CreateManyTestsXMLString writes this TestID of -1 and
            // ActionRequired of "Insert" into the <TestID> and <ActionRequired> elements the
            // repository reads.
            foreach (Test t in newTests)
            {
                t.TestID = -1;
                t.ActionRequired = "Insert";

            }

            // ProcessManyTestXML already resets lab sections per job inside the same transaction;
            // the reset at the end runs again once the results exist.
            var createdTests = new TestDataController().ProcessManyTestXML(newTests, dbTransaction);

            // Results are built from createdTests, not newTests, so each Result.TestID comes from
            // the tests the repository returned.
            var createdResults = GetAssociatedResults(createdTests, willOverrideDataFromExternal, willOverrideAll, dbTransaction);
            List<Result> insertedResults = null;

            // When no scheme element applies, nothing more is inserted and the method goes
            // straight to the job resets.
            if (createdResults.Count > 0)
            {

                // Results get the same marking as the tests, so ProcessManyResultXML receives
                // every one as an insert.
                foreach (Result r in createdResults)
                {
                    r.ResultID = -1;
                    r.ActionRequired = "Insert";
                }


                //the returned result does not have ResultAdditionalUnits
                insertedResults = new ResultDataController().ProcessManyResultXML(createdResults, dbTransaction);


                //begin update ResultID to the result additional unit
                if (insertedResults != null && insertedResults.Count > 0)
                {
                    // Units from all results are gathered here so they can be inserted in one call
                    // below.
                    List<ResultAdditionalUnit> resultAdditionalUnits = new List<ResultAdditionalUnit>();
                    foreach (Result result in insertedResults)
                    {
                        // The inserted results come back without additional-unit lists, so each
                        // one is matched to its source in createdResults by SampleID, TestID,
                        // DigestCode and ElementSymbol. Find returns the first match, so when two
                        // source results share all four values, both inserted results take the
                        // first one's lists.
                        Result resultMatchAddititonalUnits = createdResults.Find(r =>
                                r.SampleID == result.SampleID &&
                                r.TestID == result.TestID &&
                                r.DigestCode == result.DigestCode &&
                                r.ElementSymbol == result.ElementSymbol);
                        //begin update ResultID for this r.ReportingSettingAdditionalUnitList
                        if (resultMatchAddititonalUnits != null
                            && resultMatchAddititonalUnits.ReportingSettingAdditionalUnitList != null
                            && resultMatchAddititonalUnits.ReportingSettingAdditionalUnitList.Count > 0)
                        {
                            // Each unit's ResultID held whatever ID the new Result had when
                            // GetAssociatedResults built it. It is replaced here by the inserted
                            // result's ID, so the unit refers to the stored row.
                            foreach (ResultAdditionalUnit unit in resultMatchAddititonalUnits.ReportingSettingAdditionalUnitList)
                            {
                                unit.ResultID = result.ResultID;
                                resultAdditionalUnits.Add(unit);
                            }
                        }
                        //end update ResultID for this r.ReportingSettingAdditionalUnitList
                        if (resultMatchAddititonalUnits != null
                            && resultMatchAddititonalUnits.AdditionalLimitList != null
                            && resultMatchAddititonalUnits.AdditionalLimitList.Count > 0)
                        {
                            //begin update ResultID for this r.AdditionalLimitList
                            foreach (ResultAdditionalUnit unit in resultMatchAddititonalUnits.AdditionalLimitList)
                            {
                                // Limits get the same ResultID and go into the same list as the
                                // scheme units.
                                unit.ResultID = result.ResultID;
                                resultAdditionalUnits.Add(unit);

                            }
                            //end update ResultID for this r.AdditionalLimitList
                        }
                    }

                    if (resultAdditionalUnits.Count > 0)
                    {
                        // Scheme units and additional limits are sent together in one call. Each
                        // item is still told apart by bit 8 in its Flags.
                        new ResultAdditionalUnitDataController().ProcessManyResultAdditionalUnitXML(resultAdditionalUnits, dbTransaction);
                    }

                }
                //end update ResultID to the result additional unit
            }


            // Every distinct job in the input is reset with the caller's transaction. There is no
            // count check because the list cannot be empty at this point.
            var jobIDs = newTests.Select(obj => obj.JobID).Distinct();

            //if there is a jobid revert the LabSection
            var jobController = new JobDataController();
            foreach (long jobId in jobIDs)
            {
                jobController.ResetLabSectionsAsPerTests(jobId, dbTransaction);
            }
            return createdTests;

        }

        /// <summary>
        /// Sends the tests in the &lt;Tests&gt; format, together with resultCreateFrom, to one
        /// repository call and returns that call's list. This method does not call
        /// GetAssociatedResults; result creation is left to that repository call. Each distinct job
        /// is then reset without a transaction.
        /// </summary>
        public List<Test> CreateTestsAndResults(List<Test> tests, string resultCreateFrom)
        {
            if (tests.Count < 1)
                return new List<Test>();
            // Unlike InsertTestsAndResults, this path serializes TestID and ActionRequired as they
            // are on the input, without resetting them.
            List<Test> newTests = repository.CreateTestsAndResults(CreateManyTestsXMLString(tests), resultCreateFrom);

            // Job IDs come from the input tests; the count check skips the reset only for an empty
            // input, which is already ruled out above.
            var jobIDs = tests.Select(obj => obj.JobID).Distinct();

            //if there is a jobid revert the LabSection
            if (jobIDs.Count() > 0)
            {
                JobDataController ctrl = new JobDataController();
                foreach (long jobId in jobIDs)
                {
                    ctrl.ResetLabSectionsAsPerTests(jobId);
                }
            }



            return newTests;
        }

        /// <summary>
        /// Builds, without saving, one Result for each test and each scheme element that applies to
        /// it. Elements come from the scheme that matches the test's SuiteID. A preformed element
        /// tied to the test's PreFormedHeaderID can override or remove an element, and when
        /// willOverrideData is set, so can the job's inclusion/exclusion entries. Each result also
        /// gets lists of additional units and limits copied from element additional units; the
        /// caller inserts the results and then fills in the units' ResultID.
        /// </summary>
        public List<Result> GetAssociatedResults(List<Test> insertedTests, bool willOverrideData = false, bool willOverrideAll = false, DbTransaction dbTransaction = null)
        {
            // A test's SuiteID is matched against the SchemeID of scheme elements. Duplicates
            // collapse, so suites 3, 3 and 4 become "3,4".
            var schemeIDs = String.Join(",", insertedTests.Select(x => x.SuiteID).Distinct());
            var schemeElementData = new SchemeElementDataController();
            var schemeElements = schemeElementData.GetManySchemeElementsBySchemeIDs(schemeIDs, dbTransaction);

            List<ElementAdditionalUnit> schemeAdditionalUnits = null;
            // Additional units are fetched only when scheme elements exist. Otherwise
            // schemeAdditionalUnits stays null, and the null-conditional filters below produce
            // null lists.
            if (schemeElements != null && schemeElements.Count() > 0)
            {
                var schemeElementIds = schemeElements.Select(se => se.SchemeElementID.ToString()).ToList();

                // The element IDs are wrapped into an XML string by Global.XMLStringBuilder and
                // looked up by RecordID with an empty filter.
                var sqlString = Global.XMLStringBuilder("ElementAdditionalUnit", "RecordID", schemeElementIds);
                var schemeElementAdditionalUnitData = new ElementAdditionalUnitDataController();
                schemeAdditionalUnits = schemeElementAdditionalUnitData.GetManyElementAdditionalUnitsByField(sqlString, "RecordID", "");

            }

            var unitsData = new UnitDataController();

            // Tests without a PreFormedHeaderID are left out. When no test has one, an empty
            // string is passed to the lookup.
            var insertedTestsWithPreFormedHeaderIDs = string.Join(",", insertedTests.Where(obj => obj.PreFormedHeaderID != null).Select(obj => obj.PreFormedHeaderID.Value).Distinct());

            var preformedSchemeElements = new PreformaDetailSchemeElementDataController().GetPreformaDetailSchemeElementsByPreformedHeaderIDs(insertedTestsWithPreFormedHeaderIDs, dbTransaction);

            List<ElementAdditionalUnit> preformedSchemeAdditionalUnits = null;
            // Preformed units are fetched only when preformed elements exist; otherwise
            // preformedSchemeAdditionalUnits stays null.
            if (preformedSchemeElements != null && preformedSchemeElements.Count() > 0)
            {
                var preformedSchemeElementIds = preformedSchemeElements.Select(se => se.PreformaDetailSchemeElementID.ToString()).ToList();

                var sqlString = Global.XMLStringBuilder("ElementAdditionalUnit", "RecordID", preformedSchemeElementIds);
                var schemeElementAdditionalUnitData = new ElementAdditionalUnitDataController();
                // Unlike the scheme lookup above, which uses an empty filter, this one passes a
                // BelongsTo filter. The matching below pairs these units by
                // PreformaDetailSchemeElementID.
                preformedSchemeAdditionalUnits = schemeElementAdditionalUnitData.GetManyElementAdditionalUnitsByField(sqlString, "RecordID", "BelongsTo=PreformaDetailSchemeElement");

            }



            // Stays empty when there are no scheme elements or no unit IDs, in which case both
            // unit lookups in the loop return null.
            var units = new List<BusinessEntities.Unit>();

            //potentially overwritten
            var overridableElements = new List<SuiteInclusionExclusionElement>();
            // Inclusion/exclusion entries are loaded only when willOverrideData is set; otherwise
            // the list stays empty and is never read.
            if (willOverrideData)
            {
                overridableElements = new SuiteInclusionExclusionElementDataController()
               .GetSuiteInclusionExclusionElementByJobIDs(insertedTests.Select(x => x.JobID).Distinct(), dbTransaction);
            }

            if (schemeElements != null && schemeElements.Any())
            {
                // Collects both base and reported unit IDs so one GetMany call covers both
                // lookups. UnitIDs 1 and 2 with ReportedUnitIDs 2 and 5 give [1, 2, 5].
                var unitIds = schemeElements.Select(x => x.UnitID)
                    .Union(schemeElements.Where(x => x != null && x.ReportedUnitID != null).Select(x => x.ReportedUnitID.Value)).Distinct().ToList();
                if (unitIds.Count > 0)
                {
                    units = unitsData.GetMany(unitIds, dbTransaction);
                }
            }

            // These working variables are declared outside the loops and reused, which is why they
            // are reset for each element below.
            var decimalResult = decimal.Zero;
            decimal? entry = null;
            string formatedEntry = string.Empty;
            Unit originalUnit = null;
            Unit repUnit = null;

            List<Result> resultsToInsert = new List<Result>();
            foreach (var test in insertedTests)
            {
                // Only scheme elements whose SchemeID equals the test's SuiteID are expanded, so a
                // test whose scheme has two elements yields at most two results.
                foreach (var schemeElement in schemeElements.Where(x => x.SchemeID == test.SuiteID))
                {
                    // Units are looked up in the list fetched earlier. A missing unit leaves the
                    // variable null, and the matching "TBD" check below then adds nothing.
                    originalUnit = units.Where(s => s != null).FirstOrDefault(s => s.UnitID == schemeElement.UnitID);
                    repUnit = units.Where(s => s != null).FirstOrDefault(s => s.UnitID == schemeElement.ReportedUnitID);
                    // Reset for each element, so a default parsed for an earlier element does not
                    // carry over to an element without one.
                    entry = null;
                    formatedEntry = string.Empty;
                    // A non-blank DefaultValue always becomes FormatedEntry. Entry is set only
                    // when the value parses as a decimal with NumberStyles.Any in the invariant
                    // culture: "0.5" gives 0.5, "1,000" gives 1000, and "abc" leaves Entry null.
                    if (!String.IsNullOrWhiteSpace(schemeElement.DefaultValue))
                    {
                        formatedEntry = schemeElement.DefaultValue;
                        decimalResult = decimal.Zero;
                        if (decimal.TryParse(formatedEntry, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalResult))
                            entry = decimalResult;
                    }

                    // Copies identity and audit fields from the test and analysis settings from
                    // the scheme element. ReportedUnitID fills both ReportedUnitID and RepUnitID,
                    // and ReportOrder fills both ReportOrder and WorksheetOrder. Flags starts at 0
                    // and is built up bit by bit below.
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
                        ElementName = schemeElement.ElementName,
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
                        Entry = entry,
                        FormatedEntry = formatedEntry,
                    };

                    // Maps scheme element flag bits to result flag bits: 0x1 to 0x1, 0x8000000 to
                    // 0x8000, 0x4 to 0x10, 0x8 to 0x2, 0x1000000 to 0x20, 0x20 to 0x1000,
                    // 0x4000000 to 0x200, 0x200 to 0x10000, 0x800 to 0x200000, 0x400 to 0x100000,
                    // and 0x40000000 to 0x4000. Other scheme bits are dropped. For scheme Flags
                    // 0xD (1, 4 and 8), the result gets 1 | 16 | 2 = 19.
                    if ((schemeElement.Flags & 0x00000001) == 1)
                    {
                        result.Flags |= 1;
                    }
                    if ((schemeElement.Flags & 0x8000000) == 0x8000000)
                    {
                        result.Flags |= 0x00008000;
                    }
                    if ((schemeElement.Flags & 0x00000004) == 0x00000004)
                    {
                        result.Flags |= 16;
                    }
                    // Besides setting the flag, this replaces FormatedEntry with "NR" even when a
                    // default value was parsed; Entry keeps the parsed number.
                    if ((schemeElement.Flags & 0x00000008) == 0x00000008)
                    {
                        //Not Reported
                        result.FormatedEntry = "NR";
                        result.Flags |= 2;
                    }
                    if ((schemeElement.Flags & 0x01000000) == 0x01000000)
                    {
                        result.Flags |= 32;
                    }
                    // These two bits depend on unit names, not element flags: a base unit named
                    // "TBD" adds 128, and a reported unit named "TBD" adds 256.
                    if (originalUnit != null && originalUnit.UnitName == "TBD")
                    {
                        result.Flags |= 128;
                    }
                    if (repUnit != null && repUnit.UnitName == "TBD")
                    {
                        result.Flags |= 256;
                    }
                    if ((schemeElement.Flags & 0x00000020) == 0x00000020)
                    {
                        //Error
                        result.Flags |= 4096;
                    }
                    if ((schemeElement.Flags & 0x4000000) == 0x4000000)
                    {
                        result.Flags |= 512;
                    }
                    if ((schemeElement.Flags & 0x00000200) == 0x00000200)
                    {
                        result.Flags |= (0x10000);
                    }
                    if ((schemeElement.Flags & 0x00000800) == 0x00000800)
                    {
                        result.Flags |= (0x0200_000); // Elimination
                    }
                    if ((schemeElement.Flags & 0x00000400) == 0x00000400)
                    {
                        result.Flags |= (0x00100000); // Analysis Required
                    }
                    if ((schemeElement.Flags & 0x40000000) == 0x40000000)
                    {
                        result.Flags |= (0x00004000); // Workflow Logic Applied                      
                    }

                    //start updating other result fields
                    result.AppliedEquation = null; // AppliedEquation Net Required
                    // Every new result starts with StatusID 0.
                    result.StatusID = 0;
                    result.CatchWeight = schemeElement.CatchWeight; // CatchWeight Net Required

                    // These Rep values are copied after the flag step, so an "NR" entry also lands
                    // in RepFormatedEntry. The preformed and inclusion/exclusion overrides below
                    // do not change these five.
                    result.RepDetectionLimit = result.DetectionLimit;
                    result.RepResultIncrement = result.ResultIncrement;
                    result.RepSignificantFigure = result.SignificantFigure;
                    result.RepEntry = result.Entry;
                    result.RepFormatedEntry = result.FormatedEntry;
                    result.RepReportedName = schemeElement.ReportedName; // Pick up override if existing later

                    result.DisplayFormat = schemeElement.DisplayFormat;
                    result.ReportedFormat = schemeElement.ReportedFormat;
                    result.EquationText = schemeElement.EquationText;
                    result.MinDLDisplay = schemeElement.MinDLDisplay;
                    result.MaxDLDisplay = schemeElement.MaxDLDisplay;
                    result.MinDL = schemeElement.MinDL;
                    result.MaxDL = schemeElement.MaxDL;

                    // Deal with Preformed Element ready for overide if exists
                    var overwrittenElement =
                        preformedSchemeElements.FirstOrDefault(s =>
                            s.SchemeID == schemeElement.SchemeID && s.ElementSymbol == schemeElement.ElementSymbol &&
                            s.PreformedheaderID == test.PreFormedHeaderID);


                    // A matching preformed element that is not removed replaces the display
                    // formats, detection limits, reportability, reported unit and reported name. A
                    // match needs the same SchemeID, the same ElementSymbol and the test's
                    // PreFormedHeaderID.
                    if (overwrittenElement != null && overwrittenElement.IsRemoved != true)
                    {
                        result.DisplayFormat = overwrittenElement.DisplayFormat;
                        result.ReportedFormat = overwrittenElement.ReportedFormat;
                        result.MinDL = overwrittenElement.MinDL;
                        result.MinDLDisplay = overwrittenElement.MinDLDisplay;
                        result.MaxDL = overwrittenElement.MaxDL;
                        result.MaxDLDisplay = overwrittenElement.MaxDLDisplay;
                        result.Reportable = overwrittenElement.Reported;
                        result.RepUnitID = overwrittenElement.RepUnitID;
                        result.RepReportedName = overwrittenElement.ReportedName;

                    }

                    // A removed preformed element drops this scheme element for the test: no
                    // Result is added, and the inclusion/exclusion step is skipped.
                    if (overwrittenElement != null && overwrittenElement.IsRemoved == true)
                    {
                        continue;
                    }

                    // Inclusion/exclusion overrides run after the preformed ones, so where both
                    // set a field, the inclusion/exclusion value is the one kept.
                    if (willOverrideData)
                    {
                        // An entry matches when its JobID, SchemeID and ElementSymbol equal the
                        // result's job, the test's SuiteID and the element symbol; the first match
                        // is used.
                        var overwriteInSIE = overridableElements.FirstOrDefault(x =>
                            x.JobID == result.JobID && x.SchemeID == test.SuiteID &&
                            x.ElementSymbol.Equals(result.ElementSymbol));
                        // Without willOverrideAll, only two fields can change, each only when the
                        // entry supplies a value: RepUnitID takes the entry's UnitID, and
                        // ReportedFormat takes its ReportedDisplayFormat.
                        if (!willOverrideAll)
                        {
                            if (overwriteInSIE != null)
                            {
                                if (overwriteInSIE.UnitID != null)
                                {
                                    result.RepUnitID = overwriteInSIE.UnitID;
                                }
                            }
                            // The null-conditional lets this check run when no entry matched, in
                            // which case nothing changes.
                            if (overwriteInSIE?.ReportedDisplayFormat != null)
                            {
                                result.ReportedFormat = overwriteInSIE.ReportedDisplayFormat;
                            }
                        }
                        else
                        {
                            // With willOverrideAll, a matching entry overwrites every listed field
                            // outright, null values included. Here OriginalUnitID takes UnitID and
                            // RepUnitID takes ReportedUnitID.
                            if (overwriteInSIE != null)
                            {
                                result.DisplayFormat = overwriteInSIE.DisplayFormat;
                                result.ReportedFormat = overwriteInSIE.ReportedDisplayFormat;
                                result.MinDL = overwriteInSIE.MinDL;
                                result.MinDLDisplay = overwriteInSIE.MinDLDisplay;
                                result.MaxDL = overwriteInSIE.MaxDL;
                                result.MaxDLDisplay = overwriteInSIE.MaxDLDisplay;
                                result.Reportable = overwriteInSIE.Reported;
                                result.PrintWorkSheet = overwriteInSIE.PrintWorkSheet;
                                result.OriginalUnitID = overwriteInSIE.UnitID;
                                result.RepUnitID = overwriteInSIE.ReportedUnitID;
                                result.RepReportedName = overwriteInSIE.ReportedName;
                                // ReportOrder changes only for a positive value. Null maps to -1
                                // and, like 0, is ignored, so 3 replaces the order but 0 keeps the
                                // scheme's.
                                if (overwriteInSIE.ReportOrder.GetValueOrDefault(-1) > 0)
                                {
                                    result.ReportOrder = overwriteInSIE.ReportOrder;
                                }
                            }
                        }
                    }

                    // Both lists are created for every result, so they are empty rather than null
                    // when no units apply.
                    result.ReportingSettingAdditionalUnitList = new List<ResultAdditionalUnit>();
                    result.AdditionalLimitList = new List<ResultAdditionalUnit>();

                    List<ElementAdditionalUnit> additionalUnitList = null;
                    List<ElementAdditionalUnit> additionalLimitList = null;

                    // Units come from the scheme element's additional units when no preformed
                    // element matched, or from the preformed element's units when one matched and
                    // is not removed. Removed elements never get here because of the earlier
                    // continue.
                    if (overwrittenElement == null)
                    {
                        // Flag 2 without flag 8 marks a reporting unit, and flag 8 marks a limit.
                        // So Flags 2 goes to the unit list, 10 goes to the limit list only, and 4
                        // goes to neither. When the source list is null, the whole chain yields
                        // null.
                        additionalUnitList = schemeAdditionalUnits
                            ?.Where(r => r.RecordID.GetValueOrDefault(0) == schemeElement.SchemeElementID &&
                                        ((r.Flags.GetValueOrDefault(0) & 2) == 2)
                                        && !((r.Flags.GetValueOrDefault(0) & 8) == 8))
                            .ToList();

                        additionalLimitList = schemeAdditionalUnits?
                            .Where(r => r.RecordID.GetValueOrDefault(0) == schemeElement.SchemeElementID &&
                                        ((r.Flags.GetValueOrDefault(0) & 8) == 8)).ToList();
                    }
                    else if (overwrittenElement != null && overwrittenElement.IsRemoved != true)
                    {
                        // Same split as above, but keyed on the preformed element's
                        // PreformaDetailSchemeElementID instead of the scheme element ID.
                        additionalUnitList = preformedSchemeAdditionalUnits
                            ?.Where(r => r.RecordID.GetValueOrDefault(0) ==
                                        overwrittenElement.PreformaDetailSchemeElementID
                                        && (r.Flags.GetValueOrDefault(0) & 2) == 2 && !((r.Flags.GetValueOrDefault(0) & 8) == 8)).ToList();

                        additionalLimitList = preformedSchemeAdditionalUnits
                            ?.Where(r => r.RecordID.GetValueOrDefault(0) ==
                                        overwrittenElement.PreformaDetailSchemeElementID &&
                                        ((r.Flags.GetValueOrDefault(0) & 8) == 8)).ToList();
                    }
                    // Null and empty lists both skip the copy, leaving the result's list empty.
                    if (additionalUnitList != null && additionalUnitList.Count() > 0)
                    {
                        foreach (ElementAdditionalUnit adtUnit in additionalUnitList)
                        {
                            // An ID of -1 and "Insert" mark the unit as new. ResultID is copied
                            // from a Result that is not yet stored, and InsertTestsAndResults
                            // replaces it after the result is inserted.
                            var addtionalUnit = new ResultAdditionalUnit()
                            {
                                ResultAdditionalUnitID = -1,
                                ResultID = result.ResultID,
                                UnitID = adtUnit.UnitID,
                                DisplayFormat = adtUnit.DisplayFormat,
                                MinDL = adtUnit.MinDL,
                                MinDLDisplay = adtUnit.MinDLDisplay,
                                MaxDL = adtUnit.MaxDL,
                                MaxDLDisplay = adtUnit.MaxDLDisplay,
                                Active = adtUnit.Active,
                                ActionRequired = "Insert"
                            };
                            // Only bits 2, 4 and 8 are carried over from the source flags, so
                            // source Flags 30 (2, 4, 8 and 16) becomes 14.
                            addtionalUnit.Flags = 0;
                            if (((adtUnit.Flags & 2) == 2))
                            {
                                addtionalUnit.Flags |= 2; //only reported         
                            }

                            if (((adtUnit.Flags & 4) == 4))
                            {
                                addtionalUnit.Flags |= 4; //to be reported           
                            }
                            if (((adtUnit.Flags & 8) == 8))
                            {
                                addtionalUnit.Flags |= 8;
                            }
                            result.ReportingSettingAdditionalUnitList.Add(addtionalUnit);

                        }
                    }

                    if (additionalLimitList != null && additionalLimitList.Count() > 0)
                    {
                        foreach (ElementAdditionalUnit adtLimitList in additionalLimitList)
                        {
                            // Limits copy the same fields as units, plus Name and Apply.
                            var addLimitList = new ResultAdditionalUnit()
                            {
                                ResultAdditionalUnitID = -1,
                                Name = adtLimitList.Name,
                                Apply = adtLimitList.Apply,
                                ResultID = result.ResultID,
                                UnitID = adtLimitList.UnitID,
                                DisplayFormat = adtLimitList.DisplayFormat,
                                MinDL = adtLimitList.MinDL,
                                MinDLDisplay = adtLimitList.MinDLDisplay,
                                MaxDL = adtLimitList.MaxDL,
                                MaxDLDisplay = adtLimitList.MaxDLDisplay,
                                Active = adtLimitList.Active,
                                ActionRequired = "Insert"
                            };
                            // The same three-bit filter as for units applies here.
                            addLimitList.Flags = 0;
                            if (((adtLimitList.Flags & 2) == 2))
                            {
                                addLimitList.Flags |= 2; //only reported         
                            }

                            if (((adtLimitList.Flags & 4) == 4))
                            {
                                addLimitList.Flags |= 4; //to be reported           
                            }
                            if (((adtLimitList.Flags & 8) == 8))
                            {
                                addLimitList.Flags |= 8;
                            }

                            result.AdditionalLimitList.Add(addLimitList);
                        }
                    }

                    // A result is added only after passing the removed-element check; nothing is
                    // saved here.
                    resultsToInsert.Add(result);
                }
            }
            // The list is empty when no scheme element matches any test's suite.
            return resultsToInsert;
        }


        /// <summary>
        /// Serializes the tests in the &lt;Tests&gt; format, which carries TestID and
        /// ActionRequired for each test, and passes the XML to the repository. It then resets lab
        /// sections for every distinct job inside the same transaction.
        /// </summary>
        public List<Test> ProcessManyTestXML(List<Test> items, DbTransaction dbTransaction = null)
        {
            string strXML = CreateManyTestsXMLString(items);
            // Returns the repository's list, not the input objects.
            List<Test> newItems = repository.ProcessManyTestXML(strXML, dbTransaction);

            // Distinct job IDs of the input; the count is 0 only for an empty input, which skips
            // the reset.
            var jobIDs = items.Select(obj => obj.JobID).Distinct();

            //if there is a jobid revert the LabSection
            if (jobIDs.Count() > 0)
            {
                JobDataController ctrl = new JobDataController();
                foreach (long jobId in jobIDs)
                {
                    ctrl.ResetLabSectionsAsPerTests(jobId, dbTransaction);
                }
            }



            return newItems;
        }

        /// <summary>
        /// Takes XML that is already built and passes it on unchanged; callers must supply the
        /// structure the repository expects.
        /// </summary>
        public List<Test> UpdateTestsXML(string strXML)
        {

            return repository.UpdateTestsXML(strXML);
        }


        #endregion

        #region Helper Functions
        /// <summary>
        /// Shared by ProcessManyTestXML and CreateTestsAndResults. Produces a &lt;Tests&gt; root
        /// with one &lt;Test&gt; per item. Nullable numbers and dates write an empty element when
        /// null, and dates use the same 12-hour invariant pattern as CreateAndGetTests.
        /// </summary>
        string CreateManyTestsXMLString(List<Test> items)
        {
            StringBuilder sb = new StringBuilder("<Tests>");

            foreach (Test test in items)
            {

                sb.AppendLine("<Test>");
                // TestID is written as it is, so the -1 set by InsertTestsAndResults reaches the
                // repository in this element.
                sb.AppendLine("<TestID>" + test.TestID.ToString() + "</TestID>");
                sb.AppendLine("<LocationID>" + test.LocationID.ToString() + "</LocationID>");
                sb.AppendLine("<JobID>" + test.JobID.ToString() + "</JobID>");
                sb.AppendLine("<SampleID>" + test.SampleID.ToString() + "</SampleID>");
                sb.AppendLine("<SuiteID>" + test.SuiteID.ToString() + "</SuiteID>");
                if(test.SuiteReplicateCount == null) 
                    sb.AppendLine("<SuiteReplicateCount></SuiteReplicateCount>");
                else 
                    sb.AppendLine("<SuiteReplicateCount>" + test.SuiteReplicateCount.Value.ToString() + "</SuiteReplicateCount>");
                if(test.StatusID == null)
                    sb.AppendLine("<StatusID></StatusID>");
                else 
                    sb.AppendLine("<StatusID>" + test.StatusID.Value.ToString() + "</StatusID>");
                if(test.SequenceNo == null)
                    sb.AppendLine("<SequenceNo></SequenceNo>");
                else 
                    sb.AppendLine("<SequenceNo>" + test.SequenceNo.Value.ToString() + "</SequenceNo>");
                if(test.DateStarted == null)
                    sb.AppendLine("<DateStarted></DateStarted>");
                else 
                    sb.AppendLine("<DateStarted>" + (((DateTime)test.DateStarted).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</DateStarted>");
                // Unlike in CreateAndGetTests, text fields here are passed to
                // Global.ReplaceSepciaCharacterXML without a null check.
                sb.AppendLine("<StartedBy>" + Global.ReplaceSepciaCharacterXML(test.StartedBy) + "</StartedBy>");
                if (test.DateFinished == null)
                    sb.AppendLine("<DateFinished></DateFinished>");
                else 
                    sb.AppendLine("<DateFinished>" + (((DateTime)test.DateFinished).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</DateFinished>");
                sb.AppendLine("<FinishedBy>" + Global.ReplaceSepciaCharacterXML(test.FinishedBy) + "</FinishedBy>");
                if (test.DateApproved == null)
                    sb.AppendLine("<DateApproved></DateApproved>");
                else
                    sb.AppendLine("<DateApproved>" + (((DateTime)test.DateApproved).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</DateApproved>");
                sb.AppendLine("<ApprovedBy>" + Global.ReplaceSepciaCharacterXML(test.ApprovedBy) + "</ApprovedBy>");
                if(test.ReportedOn == null)
                    sb.AppendLine("<ReportedOn></ReportedOn>");
                else
                    sb.AppendLine("<ReportedOn>" + (((DateTime)test.ReportedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</ReportedOn>");
                sb.AppendLine("<ReportedBy>" + Global.ReplaceSepciaCharacterXML(test.ReportedBy) + "</ReportedBy>");
                sb.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(test.ReportedName) + "</ReportedName>");
                if (test.InvoicedOn == null)
                    sb.AppendLine("<InvoicedOn></InvoicedOn>");
                else
                    sb.AppendLine("<InvoicedOn>" + (((DateTime)test.InvoicedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</InvoicedOn>");
                sb.AppendLine("<InvoicedBy>" + Global.ReplaceSepciaCharacterXML(test.InvoicedBy) + "</InvoicedBy>");
                if (test.CancelledOn == null)
                    sb.AppendLine("<CancelledOn></CancelledOn>");
                else
                    sb.AppendLine("<CancelledOn>" + (((DateTime)test.CancelledOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</CancelledOn>");
                sb.AppendLine("<CancelledBy>" + Global.ReplaceSepciaCharacterXML(test.CancelledBy) + "</CancelledBy>");
                if (test.Flag == null)
                    sb.AppendLine("<Flag></Flag>");
                else
                    sb.AppendLine("<Flag>" + test.Flag.Value.ToString() + "</Flag>");
                if (test.AnalysisLocationID == null)
                    sb.AppendLine("<AnalysisLocationID></AnalysisLocationID>");
                else
                    sb.AppendLine("<AnalysisLocationID>" + test.AnalysisLocationID.Value.ToString() + "</AnalysisLocationID>");
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(test.CreatedBy) + "</CreatedBy>");
               if (test.CreatedOn == null)
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sb.AppendLine("<CreatedOn>" + (((DateTime)test.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</CreatedOn>");
               sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(test.LastUpdatedBy) + "</LastUpdatedBy>");
               if (test.LastUpdatedOn == null)
                   sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
               else
                   sb.AppendLine("<LastUpdatedOn>" + (((DateTime)test.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</LastUpdatedOn>");
               if (test.InvoiceGroupID == null)
                   sb.AppendLine("<InvoiceGroupID></InvoiceGroupID>");
               else
                   sb.AppendLine("<InvoiceGroupID>" + test.InvoiceGroupID.Value.ToString() + "</InvoiceGroupID>");
               sb.AppendLine("<InvoiceBasis>" + Global.ReplaceSepciaCharacterXML(test.InvoiceBasis) + "</InvoiceBasis>");
               if (test.InvoiceID == null)
                   sb.AppendLine("<InvoiceID></InvoiceID>");
               else
                   sb.AppendLine("<InvoiceID>" + test.InvoiceID.Value.ToString() + "</InvoiceID>");
               if (test.InstrumentID == null)
                   sb.AppendLine("<InstrumentID></InstrumentID>");
               else
                   sb.AppendLine("<InstrumentID>" + test.InstrumentID.Value.ToString() + "</InstrumentID>");
               sb.AppendLine("<Instruction>" + Global.ReplaceSepciaCharacterXML(test.Instruction) + "</Instruction>");
               sb.AppendLine("<AssignedTo>" + Global.ReplaceSepciaCharacterXML(test.AssignedTo) + "</AssignedTo>");
               sb.AppendLine("<AssignedBy>" + Global.ReplaceSepciaCharacterXML(test.AssignedBy) + "</AssignedBy>");
               if (test.DateAssigned == null)
                   sb.AppendLine("<DateAssigned></DateAssigned>");
               else
                   sb.AppendLine("<DateAssigned>" + (((DateTime)test.DateAssigned).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</DateAssigned>");
               if (test.AnalysisRequiredOn == null)
                   sb.AppendLine("<AnalysisRequiredOn></AnalysisRequiredOn>");
               else
                   sb.AppendLine("<AnalysisRequiredOn>" + (((DateTime)test.AnalysisRequiredOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</AnalysisRequiredOn>");
               sb.AppendLine("<PendingSignOffBy>" + Global.ReplaceSepciaCharacterXML(test.PendingSignOffBy) + "</PendingSignOffBy>");
               if (test.PendingSignOffOn == null)
                   sb.AppendLine("<PendingSignOffOn></PendingSignOffOn>");
               else
                   sb.AppendLine("<PendingSignOffOn>" + (((DateTime)test.PendingSignOffOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)) + "</PendingSignOffOn>");
               sb.AppendLine("<AssignedSupervisor>" + Global.ReplaceSepciaCharacterXML(test.AssignedSupervisor) + "</AssignedSupervisor>");

               sb.AppendLine("<TestRunBy>" + Global.ReplaceSepciaCharacterXML(test.TestRunBy) + "</TestRunBy>");
               sb.AppendLine("<StandardRevNo>" + Global.ReplaceSepciaCharacterXML(test.StandardRevNo) + "</StandardRevNo>");
               sb.AppendLine("<AnalysisCode>" + Global.ReplaceSepciaCharacterXML(test.AnalysisCode) + "</AnalysisCode>");


               //starts here to address the preform
               if (test.PreFormedHeaderID == null)
                   sb.AppendLine("<PreFormedHeaderID></PreFormedHeaderID>");
               else
                   sb.AppendLine("<PreFormedHeaderID>" + test.PreFormedHeaderID.Value.ToString() + "</PreFormedHeaderID>");
               //ends here to address the preform

               //starts here for source System Test ID
               if (String.IsNullOrEmpty(test.SourceSystemTestID))
                   sb.AppendLine("<SourceSystemTestID></SourceSystemTestID>");
               else
                   sb.AppendLine("<SourceSystemTestID>" + Global.ReplaceSepciaCharacterXML(test.SourceSystemTestID) + "</SourceSystemTestID>");
               //ends here for source System Test ID


               if (test.OriginatorTestID == null)
                   sb.AppendLine("<OriginatorTestID></OriginatorTestID>");
               else
                   sb.AppendLine("<OriginatorTestID>" +test.OriginatorTestID.Value.ToString() + "</OriginatorTestID>");


               // InsertTestsAndResults sets this field to "Insert" before serialization; a null or
               // empty value writes an empty element.
               if (String.IsNullOrEmpty(test.ActionRequired))
                   sb.AppendLine("<ActionRequired></ActionRequired>");
               else
                   sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(test.ActionRequired) + "</ActionRequired>");


                sb.AppendLine("</Test>");
            }

            // The closing tag is appended after the loop, so an empty list still produces a root
            // with no <Test> children.
            sb.AppendLine("</Tests>");

            return sb.ToString();
        }
        #endregion


        /// <summary>
        /// Passes the batch ID and the optional transaction straight to the repository.
        /// </summary>
        public List<Test> GetTestsByBatchID(long batchId, DbTransaction dbTransaction = null)
        {
            return repository.GetTestsByBatchID(batchId, dbTransaction);
        }

    }
}
