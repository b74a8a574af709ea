/*
 * Reads and writes Sample records through one SampleRepository that the static constructor creates
 * once and every instance then shares. Most methods check an argument at most and pass it straight
 * to a repository call. Single and list-based inserts, updates, deletes and id lookups loop over
 * their input and make one repository call per item. The bulk paths SampleDMXML,
 * UpdateSamplesInitialMassXML and ProcessManySampleXML instead turn the samples into one XML
 * string, element by element, and hand it to the repository in a single call. Search and
 * GetManyByJobID both end in the same long positional GetSampleSearch call, and GetManyByJobID
 * then fills each sample's BatchName from a stored-procedure query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Holds no instance state of its own: every member works through the static repository, so any
    /// two instances behave the same and share the same underlying repository object.
    /// </summary>
    public class SampleDataController : IDALDataBigIntController<Sample>
    {
        /// <summary>
        /// Shared by all instances and all threads, and never reassigned after the static
        /// constructor sets it, so every call in this class goes through this one object.
        /// </summary>
        private static SampleRepository repository;

        /// <summary>
        /// Runs once, before the first use of the type. If the SampleRepository constructor throws
        /// here, the runtime wraps it in a TypeInitializationException and every later use of this
        /// class fails the same way for the life of the process.
        /// </summary>
        static SampleDataController()
        {
            // The repository is built with this fixed string argument; it is not taken from
            // configuration or from any caller.
            repository = new SampleRepository("Oblavan");
        }

        /// <summary>
        /// Looks up a single sample by its id through GetSampleBySampleID; this is the same call
        /// that GetMany(List&lt;long&gt;) repeats once per id.
        /// </summary>
        public Sample GetOne(long iD)
        {
            return repository.GetSampleBySampleID(iD);
        }

        /// <summary>
        /// The four arguments are forwarded in the order received; the second is named sampleTypeID
        /// here but sits in the position the method name gives to the sample category, so callers
        /// must pass the category value second.
        /// </summary>
        public Sample GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(int jobID, int sampleTypeID, int locationID, int statusID)
        {
            return repository.GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(jobID, sampleTypeID, locationID, statusID);
        }

        /// <summary>
        /// Fetches samples one at a time: each id in the list becomes a separate
        /// GetSampleBySampleID call. The result keeps the order of the input, and a duplicate id
        /// gives a duplicate entry.
        /// </summary>
        [Obsolete]
        public List<Sample> GetMany(List<long> iD)
        {
            // A null list throws a plain Exception; an empty list skips the loop and returns an
            // empty list without calling the repository.
            if (iD == null) throw new Exception("You must supply an id for Sample.GetMany.");

            List<Sample> samples = new List<Sample>();
            // For N ids this makes N repository calls, so long lists cost one round trip each; the
            // bulk methods below take the whole set in a single string instead.
            foreach (var item in iD)
            {
                samples.Add(repository.GetSampleBySampleID(item));
            }

            return samples;
        }

        /// <summary>
        /// Takes the ids already joined into one string and hands it to GetManySamplesBySampleIds
        /// in one call, unlike the list overload above.
        /// </summary>
        [Obsolete("Use GetManySamplesByJsonSampleIDs instead")]
        public List<Sample> GetMany(string iDs)
        {
            var samples = new List<Sample>();
            // Null or empty input returns a new empty list and never reaches the repository; a
            // whitespace-only string is not caught here and is passed on as is.
            if (string.IsNullOrEmpty(iDs)) return samples;

            // The repository result is copied into a fresh list, so the caller always gets a
            // List<Sample> owned by this call.
            samples.AddRange(repository.GetManySamplesBySampleIds(iDs));


            return samples;
        }

        /// <summary>
        /// Get samples by sample ids
        /// </summary>
        /// <param name="sampleIDs">comma seprated string value</param>
        /// <returns></returns>
        public List<Sample> GetSamplesBySampleIds(string sampleIDs, bool shouldCalculateRootClientSampleNum=false, DbTransaction dbTransaction = null)
        {
            // Both optional arguments default to off and no transaction; passing a DbTransaction
            // lets the read take part in a caller's open transaction, which this method neither
            // commits nor rolls back.
            return repository.GetSamplesBySampleIDs(sampleIDs, shouldCalculateRootClientSampleNum, dbTransaction);
        }

        public List<Sample> GetSamplesByClientSampleNos(string clientSampleNos, bool shouldCalculateRootClientSampleNum = false)
        {
            // The client sample numbers go to the repository unchanged in one string; the
            // root-number flag defaults to false, the same as in GetSamplesBySampleIds.
            return repository.GetSamplesByClientSampleNos(clientSampleNos, shouldCalculateRootClientSampleNum);
        }


        /// <summary>
        /// Get samples by job id
        /// </summary>
        /// <param name="jobID">Job id</param>
        /// <returns></returns>
        public List<Sample> GetSamplesByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // With the default null transaction the lookup runs outside any caller transaction;
            // pass the caller's DbTransaction to read inside it.
            return repository.GetSamplesByJobID(jobID, dbTransaction);
        }

        /// <summary>
        /// Get samples by job ids
        /// </summary>
        /// <param name="jsonJobIDs">job ids as json</param>
        /// <returns></returns>
        public List<Sample> GetSamplesByManyJobIDs(string jsonJobIDs, DbTransaction dbTransaction = null)
        {
            // Only null is rejected, with a plain Exception; an empty or malformed JSON string is
            // passed to the repository untouched.
            if (jsonJobIDs == null) throw new Exception("You must supply an id for Sample.GetOne.");
            return repository.GetSamplesByManyJobIDs(jsonJobIDs, dbTransaction);
        }

        public List<Sample> GetPrepLOVAndWeighingSamplesByJobID(long jobID)
        {
            // Forwards the job id alone; no transaction parameter exists on this path.
            return repository.GetPrepLOVAndWeighingSamplesByJobID(jobID);
        }

        /// <summary>
        /// Get samples by job id and sample category
        /// </summary>
        /// <param name="jobID">Job id</param>
        /// <param name="sampleCategoryID">Sample category id</param>
        /// <returns></returns>
        public List<Sample> GetSamplesByJobIDAndSampleCategoryID(long jobID, int sampleCategoryID)
        {
            // Both filters are forwarded as given; the long job id and int category id reach the
            // repository unchanged.
            return repository.GetSamplesByJobIDAndSampleCategoryID(jobID, sampleCategoryID);
        }

        public List<Sample> GetSampleWithNoFlagsForPrinting(long jobID, string digestcode)
        {
            // A null digest code throws before any query runs; an empty string is not rejected and
            // is forwarded as is.
            if (digestcode == null)
                throw new Exception(
                    "You must supply an DigestCode for Sample.GetSampleWithNoFlagsForPrinting.");

            return
                repository.GetSampleWithNoFlagsForPrinting(jobID, digestcode);
        }

        /// <summary>
        /// For worklist of change batch
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="digestcode"></param>
        /// <returns></returns>
        public List<Sample> GetSampleByJobIDWithNoFlags(long jobID, string digestcode, string elemenSymbols, string resultflags)
        {
            // Only the digest code is checked; elemenSymbols and resultflags may be null or empty
            // and are forwarded unchanged with the job id.
            if (digestcode == null)
                throw new Exception(
                    "You must supply an DigestCode for Sample.GetSampleByJobIDWithNoFlags.");

            return
                repository.GetSampleByJobIDWithNoFlags(jobID, digestcode, elemenSymbols, resultflags);
        }


        /// <summary>
        /// For worklist of change batch
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="digestcode"></param>
        /// <returns></returns>
        public List<Sample> GetSampleWithNoFlagsAndExcludeStd(long jobID, string digestcode, string prepValue, string elementSymbols, string resultflags)
        {
            // Same guard as the method above; prepValue, elementSymbols and resultflags are not
            // checked and go to the repository as received.
            if (digestcode == null)
                throw new Exception(
                    "You must supply an DigestCode for Sample.GetSampleByJobIDWithNoFlags.");

            return
                repository.GetSampleWithNoFlagsAndExcludeStd(jobID, digestcode, prepValue, elementSymbols, resultflags);
        }


        /// <summary>
        /// Builds one combined list for several jobs: one search per job id, then a single
        /// batch-name lookup for all of them together.
        /// </summary>
        public List<Sample> GetManyByJobID(List<long> iD)
        {
            // A null list throws; an empty list runs no searches, and GetBatchDetails then gets an
            // empty id string and an empty sample list.
            if (iD == null) throw new Exception("You must supply an id for Job.GetManyByJobID.");

            var samples = new List<Sample>();
            // One repository search per job id, so samples appear grouped by job in the order of
            // the input list; a repeated id adds that job's samples twice.
            foreach (var item in iD)
            {
                // The id occupies the fourth argument, which Search also uses for jobID. Every
                // other filter is null.
                var sample = repository.GetSampleSearch(null, null, null, (int)item, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
                // AddRange appends each job's results after those already gathered, which keeps
                // the grouping by input order.
                samples.AddRange(sample.ToArray());
            }

            // The ids are joined with commas, so [5, 9] becomes "5,9", and the batch names are
            // written onto the same Sample objects that this method then returns.
            GetBatchDetails(string.Join(",", iD), samples);
            return samples;
        }

        /// <summary>
        /// Sets BatchName on each sample in place, using rows from the GetManyJobTrialBatches
        /// procedure for the given comma-separated job ids; nothing is returned.
        /// </summary>
        private void GetBatchDetails(string jobIDs, List<Sample> addy)
        {
            // A new ILSqlDataController is created per call and only used for the one query below.
            ILSqlDataController objController = new ILSqlDataController();
            // The column names are passed to ExecuteQuery in this order; the matching below reads
            // Results[1] as the sample id and Results[3] as the name, the positions of SampleID
            // and Name in this array.
            string[] cols = new string[] { "jobID", "SampleID", "BatchID", "Name" };

            // The job id string is placed inside the quoted @JOBIDs value of the command text, so
            // it reaches the procedure as one comma-separated string, for example @JOBIDs='5,9'.
            List<ILSql> batches = objController.ExecuteQuery($"EXEC [GetManyJobTrialBatches] @JOBIDs='{jobIDs}'", cols);

            // When the query returns null or no rows, the loop is skipped and every sample keeps
            // whatever BatchName it already had.
            if (batches != null && batches.Count > 0)
            {
                foreach (var sammy in addy)
                {
                    // Rows are matched by comparing the text of Results[1] with the text of
                    // SampleID, and rows whose name slot is null are dropped. Each sample rescans
                    // all rows, so the work grows with samples times rows.
                    var trials = batches.Where(obj => obj.Results[1].ToString() == sammy.SampleID.ToString() && obj.Results[3] != null);
                    // The matching names are comma-joined: a sample with rows named B1 and B2 gets
                    // "B1,B2". A sample with no matching rows gets an empty string, replacing any
                    // earlier value.
                    sammy.BatchName = string.Join(",", trials.Select(obj => obj.Results[3].ToString()));
                }
            }
        }

        public List<Sample> GetAll()
        {
            // No filter and no transaction; the repository result is returned directly.
            return repository.GetAllFromSample();
        }

        /// <summary>
        /// Returns the same object it was given, so any change repository.Add makes to that object
        /// is visible to the caller through both references.
        /// </summary>
        public Sample InsertOne(Sample domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time in list order with no transaction of its own; if an Add throws,
        /// items already added are not undone here and the partial result list is lost with the
        /// exception.
        /// </summary>
        public List<Sample> InsertMany(List<Sample> domainObject)
        {
            var objLogList = new List<Sample>();

            // A null list throws when iterated; an empty list returns an empty new list without
            // touching the repository.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                // The returned list is a new list holding the same instances as the input, in the
                // same order.
                objLogList.Add(item);
            }

            return objLogList;
        }

        /// <summary>
        /// Same as the overload above, except each Add receives the caller's transaction;
        /// committing or rolling back is left entirely to the caller.
        /// </summary>
        public List<Sample> InsertMany(List<Sample> domainObject, DbTransaction dbTransaction)
        {
            var objLogList = new List<Sample>();

            foreach (var item in domainObject)
            {
                // Every item shares the one transaction, so a caller that rolls back after a
                // failure undoes the items already added in this loop.
                repository.Add(item, dbTransaction);
                objLogList.Add(item);
            }

            return objLogList;
        }


        public void UpdateOne(Sample domainObject)
        {
            // Saves a single sample; no transaction is passed, so the save is not tied to any
            // caller transaction.
            repository.Save(domainObject);
        }

        /// <summary>
        /// Calling UpdateMany with just a list binds to this overload, because C# prefers the
        /// candidate that needs no default arguments filled in; the other overload runs only when a
        /// transaction argument is written.
        /// </summary>
        public void UpdateMany(List<Sample> domainObject)
        {
            foreach (var item in domainObject)
            {
                // One Save per item in list order; a failure part way leaves earlier saves in
                // place, since no transaction is used here.
                repository.Save(item);
            }
        }

        /// <summary>
        /// Passes the caller's transaction to every Save; an explicit null behaves like saving
        /// without one.
        /// </summary>
        public void UpdateMany(List<Sample> domainObject, DbTransaction dbTransaction =null)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item, dbTransaction);
            }
        }

        public void UpdateFinalSampleCondition(List<long> sampleIds)
        {
            // The ids become one comma-separated string, for example [3, 7] gives "3,7"; an empty
            // list gives an empty string, and a null list makes string.Join throw.
            var ids = string.Join(",", sampleIds);
            repository.UpdateFinalSampleCondition(ids);
        }

        public void DeleteOne(Sample domainObject)
        {
            // Only the SampleID is used; the other fields of the passed object play no part in the
            // delete.
            repository.Remove(domainObject.SampleID);
        }

        /// <summary>
        /// Removes each sample by id in list order, one repository call each and with no
        /// transaction, so a failure part way keeps earlier removals.
        /// </summary>
        public void DeleteMany(List<Sample> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.SampleID);
            }
        }

        /// <summary>
        /// Turns the samples into one &lt;JOB&gt; XML document, returns that text to the caller
        /// through sampleXML, and sends it to the repository in two calls in a fixed order. The
        /// second overload below builds the same elements without the ref output; the two bodies
        /// must be changed together to stay alike.
        /// </summary>
        public List<Sample> SampleDMXML(List<Sample> psamples, ref string sampleXML, List<long> insertedSampleIds = null)
        {
            // The builder starts with "<JOB>" and every element uses AppendLine, so the first
            // sample's tag follows on the same line, giving "<JOB><Sample>"; an empty sample list
            // still produces a root with no children, which is still sent to the repository.
            StringBuilder xmlData = new StringBuilder("<JOB>");
            foreach (var sample in psamples)
            {
                xmlData.AppendLine("<Sample>");

                // IsOldRecord marks samples whose id is in insertedSampleIds: with [10, 11],
                // sample 11 is written with 1 and sample 12 with 0. A null or empty id list marks
                // every sample 0.
                bool isOldRecord = false;
                // The Where plus Count scan walks the whole id list for each sample, so cost grows
                // with samples times ids; it is equivalent to a membership test.
                if (insertedSampleIds!=null && insertedSampleIds.Count > 0 && insertedSampleIds.Where(t => t == sample.SampleID).Count() > 0)
                {
                    isOldRecord = true;
                }

                // SampleID and JobID are always written, even when zero, so every Sample element
                // carries both.
                xmlData.AppendLine("<SampleID>" + sample.SampleID.ToString() + "</SampleID>");
                xmlData.AppendLine("<JobID>" + sample.JobID.ToString() + "</JobID>");

                // StatusID, SampleBarcode, SampleSequence and Flags are left out entirely when
                // null, while text and date fields are written as empty elements; whatever reads
                // this XML must handle both forms.
                if (sample.StatusID.HasValue)
                {
                    xmlData.AppendLine("<StatusID>" + sample.StatusID.ToString() + "</StatusID>");
                }

                xmlData.AppendLine("<LocationID>" + sample.LocationID.ToString() + "</LocationID>");
                xmlData.AppendLine("<SampleCategoryID>" + sample.SampleCategoryID.ToString() + "</SampleCategoryID>");


                if (sample.SampleBarcode.HasValue)
                {
                    xmlData.AppendLine("<SampleBarcode>" + sample.SampleBarcode.ToString() + "</SampleBarcode>");
                }


                // Blank text, including whitespace only, becomes an empty element; any other text
                // passes through Global.ReplaceSepciaCharacterXML before being placed between the
                // tags.
                if (string.IsNullOrWhiteSpace(sample.ClientSampleNo))
                {
                    xmlData.AppendLine("<ClientSampleNo></ClientSampleNo>");
                }
                else
                {
                    xmlData.AppendLine("<ClientSampleNo>" + Global.ReplaceSepciaCharacterXML(sample.ClientSampleNo.ToString()) + "</ClientSampleNo>");
                }

                if (string.IsNullOrWhiteSpace(sample.Suffix))
                {
                    xmlData.AppendLine("<Suffix></Suffix>");
                }
                else
                {
                    xmlData.AppendLine("<Suffix>" + Global.ReplaceSepciaCharacterXML(sample.Suffix.ToString()) + "</Suffix>");
                }


                if (string.IsNullOrWhiteSpace(sample.Prefix))
                {
                    xmlData.AppendLine("<Prefix></Prefix>");
                }
                else
                {
                    xmlData.AppendLine("<Prefix>" + Global.ReplaceSepciaCharacterXML(sample.Prefix.ToString()) + "</Prefix>");
                }

                // CatchWeigth is nullable, and ToString on a null nullable returns an empty
                // string, so null is what takes this branch and writes an empty CatchWeight
                // element.
                if (string.IsNullOrWhiteSpace(sample.CatchWeigth.ToString()))
                {
                    xmlData.AppendLine("<CatchWeight></CatchWeight>");
                }
                else
                {
                    // InvariantCulture fixes the decimal point, so 12.5 is written as "12.5" even
                    // on a thread whose culture uses a comma. The element is named CatchWeight,
                    // while ProcessManySampleXML writes the same property as CatchWeigth.
                    xmlData.AppendLine("<CatchWeight>" + Convert.ToString(sample.CatchWeigth, CultureInfo.InvariantCulture) + "</CatchWeight>");
                }

                if (sample.SampleSequence.HasValue)
                {
                    xmlData.AppendLine("<SampleSequence>" + sample.SampleSequence.ToString() + "</SampleSequence>");
                }

                if (sample.Flags.HasValue)
                {
                    xmlData.AppendLine("<Flags>" + sample.Flags.ToString() + "</Flags>");
                }


                // Null dates give an empty element instead of leaving it out, so LastUpdatedOn is
                // present in every Sample element.
                if (sample.LastUpdatedOn.HasValue)
                {
                    // The hh and tt pattern writes a 12-hour clock with an AM or PM marker: a time
                    // of 14:05:09 comes out as 02:05:09 PM. InvariantCulture keeps the marker as
                    // AM or PM whatever the thread culture is.
                    xmlData.AppendLine("<LastUpdatedOn>" + sample.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                else
                {
                    xmlData.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }

                if (string.IsNullOrWhiteSpace(sample.LastUpdatedBy))
                {
                    xmlData.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    xmlData.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sample.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");
                }




                // Same date pattern and invariant culture as LastUpdatedOn above.
                if (sample.CreatedOn.HasValue)
                {
                    xmlData.AppendLine("<CreatedOn>" + sample.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                else
                {
                    // CreatedOn is null on this branch, and ToString of a null nullable is an
                    // empty string, so this writes an empty CreatedOn element like the other empty
                    // cases.
                    xmlData.AppendLine("<CreatedOn>" + sample.CreatedOn.ToString() + "</CreatedOn>");
                }

                if (string.IsNullOrWhiteSpace(sample.CreatedBy))
                {
                    xmlData.AppendLine("<CreatedBy></CreatedBy>");
                }
                else
                {
                    xmlData.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sample.CreatedBy.ToString()) + "</CreatedBy>");
                }

                // Always written, as 1 or 0, so every Sample element carries the flag computed
                // before SampleID.
                if (isOldRecord)
                {
                    xmlData.AppendLine("<IsOldRecord>1</IsOldRecord>");
                }
                else
                {
                    xmlData.AppendLine("<IsOldRecord>0</IsOldRecord>");
                }

                // Unlike StatusID, a null DepartmentID still yields an element, just an empty one.
                if (!sample.DepartmentID.HasValue)
                {
                    xmlData.AppendLine("<DepartmentID></DepartmentID>");
                }
                else
                {
                    xmlData.AppendLine("<DepartmentID>" + sample.DepartmentID.ToString() + "</DepartmentID>");
                }
                
                // VFBottle is written with InvariantCulture when present, so its decimal separator
                // is a point regardless of culture.
                if (!sample.VFBottle.HasValue)
                {
                    xmlData.AppendLine("<VFBottle></VFBottle>");
                }
                else
                {
                    xmlData.AppendLine("<VFBottle>" + sample.VFBottle.Value.ToString(CultureInfo.InvariantCulture) + "</VFBottle>");
                }
                

                // SentFrom and SentBy go to the helper without a blank check, so null or empty
                // text is handed to Global.ReplaceSepciaCharacterXML as it is.
                xmlData.AppendLine("<SentFrom>" + Global.ReplaceSepciaCharacterXML(sample.SentFrom) + "</SentFrom>");
                xmlData.AppendLine("<SentBy>" + Global.ReplaceSepciaCharacterXML(sample.SentBy) + "</SentBy>");
                
                // SentOn uses the same empty-element rule and the same 12-hour invariant format as
                // the other dates here.
                if (!sample.SentOn.HasValue)
                {
                    xmlData.AppendLine("<SentOn></SentOn>");
                }
                else
                {
                    xmlData.AppendLine("<SentOn>" + sample.SentOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SentOn>");
                }                

                xmlData.AppendLine("</Sample>");
            }

            xmlData.AppendLine("</JOB>");

            // The ref output is assigned before either repository call, so the caller keeps the
            // built XML even if one of those calls throws.
            sampleXML = xmlData.ToString();

            // Runs first with the full XML; its result is not used. The insert-and-update call
            // below receives the identical text afterwards.
            repository.SampleDeleteAndSelectXML(xmlData.ToString());

            // The list the caller gets back is whatever InsertAndUpdateSampleXML returns for that
            // XML, not the input list.
            return repository.InsertAndUpdateSampleXML(xmlData.ToString());
        }

        /// <summary>
        /// Same XML and the same two repository calls as the overload with the ref string, minus
        /// handing the XML back; a call without a ref argument binds here.
        /// </summary>
        public List<Sample> SampleDMXML(List<Sample> psamples, List<long> insertedSampleIds = null)
        {
            // As in the other overload, the root starts on the same line as the first Sample tag,
            // and an empty list still sends a root with no children.
            StringBuilder xmlData = new StringBuilder("<JOB>");
            foreach (var sample in psamples)
            {
                xmlData.AppendLine("<Sample>");

                bool isOldRecord = false;
                // Same membership rule: a sample whose id appears in insertedSampleIds is written
                // with IsOldRecord 1, all others with 0.
                if (insertedSampleIds != null && insertedSampleIds.Count > 0 && insertedSampleIds.Where(t => t == sample.SampleID).Count() > 0)
                {
                    isOldRecord = true;
                }

                xmlData.AppendLine("<SampleID>" + sample.SampleID.ToString() + "</SampleID>");
                xmlData.AppendLine("<JobID>" + sample.JobID.ToString() + "</JobID>");

                if (sample.StatusID.HasValue)
                {
                    xmlData.AppendLine("<StatusID>" + sample.StatusID.ToString() + "</StatusID>");
                }

                xmlData.AppendLine("<LocationID>" + sample.LocationID.ToString() + "</LocationID>");
                xmlData.AppendLine("<SampleCategoryID>" + sample.SampleCategoryID.ToString() + "</SampleCategoryID>");

                if (sample.SampleBarcode.HasValue)
                {
                    xmlData.AppendLine("<SampleBarcode>" + sample.SampleBarcode.ToString() + "</SampleBarcode>");
                }


                if (string.IsNullOrWhiteSpace(sample.ClientSampleNo))
                {
                    xmlData.AppendLine("<ClientSampleNo></ClientSampleNo>");
                }
                else
                {
                    xmlData.AppendLine("<ClientSampleNo>" + Global.ReplaceSepciaCharacterXML(sample.ClientSampleNo.ToString()) + "</ClientSampleNo>");
                }

                if (string.IsNullOrWhiteSpace(sample.Suffix))
                {
                    xmlData.AppendLine("<Suffix></Suffix>");
                }
                else
                {
                    xmlData.AppendLine("<Suffix>" + Global.ReplaceSepciaCharacterXML(sample.Suffix.ToString()) + "</Suffix>");
                }


                if (string.IsNullOrWhiteSpace(sample.Prefix))
                {
                    xmlData.AppendLine("<Prefix></Prefix>");
                }
                else
                {
                    xmlData.AppendLine("<Prefix>" + Global.ReplaceSepciaCharacterXML(sample.Prefix.ToString()) + "</Prefix>");
                }

                // Null takes this branch because ToString on a null nullable is empty; values are
                // written with InvariantCulture in the else branch.
                if (string.IsNullOrWhiteSpace(sample.CatchWeigth.ToString()))
                {
                    xmlData.AppendLine("<CatchWeight></CatchWeight>");
                }
                else
                {
                    xmlData.AppendLine("<CatchWeight>" + Convert.ToString(sample.CatchWeigth, CultureInfo.InvariantCulture) + "</CatchWeight>");
                }

                if (sample.SampleSequence.HasValue)
                {
                    xmlData.AppendLine("<SampleSequence>" + sample.SampleSequence.ToString() + "</SampleSequence>");
                }

                if (sample.Flags.HasValue)
                {
                    xmlData.AppendLine("<Flags>" + sample.Flags.ToString() + "</Flags>");
                }


                if (sample.LastUpdatedOn.HasValue)
                {
                    // Same 12-hour pattern as the other overload: 14:05:09 is written as 02:05:09
                    // PM.
                    xmlData.AppendLine("<LastUpdatedOn>" + sample.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                else
                {
                    xmlData.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }

                if (string.IsNullOrWhiteSpace(sample.LastUpdatedBy))
                {
                    xmlData.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    xmlData.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sample.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");
                }




                if (sample.CreatedOn.HasValue)
                {
                    xmlData.AppendLine("<CreatedOn>" + sample.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                else
                {
                    // On this branch CreatedOn is null, so ToString yields an empty string and the
                    // element is empty.
                    xmlData.AppendLine("<CreatedOn>" + sample.CreatedOn.ToString() + "</CreatedOn>");
                }

                if (string.IsNullOrWhiteSpace(sample.CreatedBy))
                {
                    xmlData.AppendLine("<CreatedBy></CreatedBy>");
                }
                else
                {
                    xmlData.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sample.CreatedBy.ToString()) + "</CreatedBy>");
                }

                if (isOldRecord)
                {
                    xmlData.AppendLine("<IsOldRecord>1</IsOldRecord>");
                }
                else
                {
                    xmlData.AppendLine("<IsOldRecord>0</IsOldRecord>");
                }

                if (!sample.DepartmentID.HasValue)
                {
                    xmlData.AppendLine("<DepartmentID></DepartmentID>");
                }
                else
                {
                    xmlData.AppendLine("<DepartmentID>" + sample.DepartmentID.ToString() + "</DepartmentID>");
                }

                if (!sample.VFBottle.HasValue)
                {
                    xmlData.AppendLine("<VFBottle></VFBottle>");
                }
                else
                {
                    xmlData.AppendLine("<VFBottle>" + sample.VFBottle.Value.ToString(CultureInfo.InvariantCulture) + "</VFBottle>");
                }


                xmlData.AppendLine("<SentFrom>" + Global.ReplaceSepciaCharacterXML(sample.SentFrom) + "</SentFrom>");
                xmlData.AppendLine("<SentBy>" + Global.ReplaceSepciaCharacterXML(sample.SentBy) + "</SentBy>");

                if (!sample.SentOn.HasValue)
                {
                    xmlData.AppendLine("<SentOn></SentOn>");
                }
                else
                {
                    xmlData.AppendLine("<SentOn>" + sample.SentOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SentOn>");
                }

                xmlData.AppendLine("</Sample>");
            }

            xmlData.AppendLine("</JOB>");

            // The XML string is rebuilt from the builder for each call; both calls get the same
            // text, and this first call's result is discarded.
            repository.SampleDeleteAndSelectXML(xmlData.ToString());

            // The returned list comes only from this second call.
            return repository.InsertAndUpdateSampleXML(xmlData.ToString());
        }

        /// <summary>
        /// SampleDataController Search Method, return list of sample entity
        /// </summary>
        /// <param name="domainObject">Business entities</param>
        /// <returns>sample list entity</returns>
        public List<Sample> Search(WCFSearchParameter domainObject)
        {
            // Pulls each filter from a fixed slot in the parameter's arrays, so a caller must fill
            // SearchObjects, SearchBigInts, SearchInts, SearchStrings and SearchDates to at least
            // 1, 2, 16, 10 and 3 entries; a slot past the end throws. The cast here gives null for
            // a null slot and throws if the slot holds a non-bool value.
            bool? isRootSample = (bool?)domainObject.SearchObjects[0];
            long? jobID = domainObject.SearchBigInts[0];
            long? jobElementID = domainObject.SearchBigInts[1];
            int? statusID = domainObject.SearchInts[0];
            // The sample category comes from the int array but is stored as a long, matching the
            // long category parameter that GetSampleSearch takes in this position.
            long? sampleCategoryID = domainObject.SearchInts[1];
            int? discrepancyStatus = domainObject.SearchInts[2];
            int? weighted = domainObject.SearchInts[3];
            int? sampleStatus = domainObject.SearchInts[4];
            int? departmentID = domainObject.SearchInts[5];
            // Slots 6 to 8 and 12 to 15 hold operators; each is paired with the string in the
            // matching slot of SearchStrings through SearchHelper.StringOp in the call below.
            int? clientSampleNoContainsOperator = domainObject.SearchInts[6];
            int? clientSampleNoLikeOperator = domainObject.SearchInts[7];
            int? clientSampleNoExactOperator = domainObject.SearchInts[8];
            int? isDefaultSite = domainObject.SearchInts[9];
            int? jobSampleConfigurationID = domainObject.SearchInts[10];
            int? oldSampleID = domainObject.SearchInts[11];
            int? sealNumberOperator = domainObject.SearchInts[12];
            int? retainedSealNumberOperator = domainObject.SearchInts[13];
            int? holeNoOperator = domainObject.SearchInts[14];
            int? sitegroupOperator = domainObject.SearchInts[15];

            string clientSampleNoContains = domainObject.SearchStrings[0];
            string clientSampleNoLike = domainObject.SearchStrings[1];
            string clientSampleNoExact = domainObject.SearchStrings[2];
            // Prefix, suffix and sample comments are passed as plain strings, without an operator,
            // unlike the client sample number, seal, hole and site group filters.
            string prefix = domainObject.SearchStrings[3];
            string suffix = domainObject.SearchStrings[4];
            string sealNumber = domainObject.SearchStrings[5];
            string retainedSealNumber = domainObject.SearchStrings[6];
            string holeNo = domainObject.SearchStrings[7];
            string sitegroup = domainObject.SearchStrings[8];
            string sampleComments = domainObject.SearchStrings[9];

            DateTime? collectedOn = domainObject.SearchDates[0];
            // Slot 1 holds the to date and slot 2 the from date; they are passed in that order,
            // toDate before fromDate.
            DateTime? toDate = domainObject.SearchDates[1];
            DateTime? fromDate = domainObject.SearchDates[2];

            // Every argument is positional, so the order here must match GetSampleSearch exactly;
            // GetManyByJobID calls the same method with only the fourth slot, the job id, filled.
            return repository.GetSampleSearch(statusID, sampleCategoryID, discrepancyStatus, jobID, weighted, sampleStatus, departmentID, jobElementID, SearchHelper.StringOp(clientSampleNoContainsOperator, clientSampleNoContains), SearchHelper.StringOp(clientSampleNoLikeOperator, clientSampleNoLike), SearchHelper.StringOp(clientSampleNoExactOperator, clientSampleNoExact), isDefaultSite, jobSampleConfigurationID, prefix, suffix, oldSampleID, toDate, fromDate, isRootSample, SearchHelper.StringOp(sealNumberOperator, sealNumber), SearchHelper.StringOp(retainedSealNumberOperator, retainedSealNumber), collectedOn, SearchHelper.StringOp(holeNoOperator, holeNo), SearchHelper.StringOp(sitegroupOperator, sitegroup), sampleComments);
        }

        /// <summary>
        /// Hands the whole list to AddMultiple in one call and returns the same list instance, so
        /// any changes AddMultiple makes to the items are visible to the caller.
        /// </summary>
        public List<Sample> InsertMultipleWithTransaction(List<Sample> domainObject)
        {
            repository.AddMultiple(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Builds a &lt;JOB&gt; document with one Sample element per dictionary entry, the key as
        /// SampleID and the value as InitialMass, then sends it to the repository in one call. An
        /// empty dictionary still sends a root with no children.
        /// </summary>
        public void UpdateSamplesInitialMassXML(Dictionary<long, decimal?> samplesToUpdated)
        {
            StringBuilder xmlData = new StringBuilder("<JOB>");
            foreach (var nvp in samplesToUpdated)
            {
                xmlData.AppendLine("<Sample>");

                xmlData.AppendLine("<SampleID>" + nvp.Key.ToString() + "</SampleID>");

                // A null mass gives an empty string from ToString, so it is written as an empty
                // InitialMass element rather than left out.
                if (string.IsNullOrWhiteSpace(nvp.Value.ToString()))
                {
                    xmlData.AppendLine("<InitialMass></InitialMass>");
                }
                else
                {
                    // The mass is written with ToString and no culture argument, so its decimal
                    // separator follows the current thread culture.
                    xmlData.AppendLine("<InitialMass>" + nvp.Value.ToString() + "</InitialMass>");
                }
                xmlData.AppendLine("</Sample>");
            }

            xmlData.AppendLine("</JOB>");

            // Nothing is returned; the XML is the only input the repository receives.
            repository.UpdateSampleInitialMassXML(xmlData.ToString());
        }

        public List<Sample> GetManySamplesBySealNumber(string sealNumbers)
        {
            // The seal numbers are forwarded as one string, in whatever joined form the caller
            // built.
            return repository.GetManySamplesBySealNumber(sealNumbers);
        }

        public void UpdateSampleStatusForAcceptedJob(long jobID)
        {
            // Takes only the job id and returns nothing, so a caller cannot see from here which
            // samples changed.
            repository.UpdateSampleStatusForAcceptedJob(jobID);
        }

        [Obsolete("Use GetManySamplesByJsonSampleIDs instead")]
        public List<Sample> GetManySamplesBySampleIDs(string sampleIds)
        {
            // Same repository call as the obsolete GetMany(string), but without its null-or-empty
            // guard, so a null string is forwarded as is.
            return repository.GetManySamplesBySampleIds(sampleIds);
        }

        /// <summary>
        /// Get samples by sample ids
        /// </summary>
        /// <param name="jsonSampleIds">sample ids as json</param>
        /// <returns></returns>
        public List<Sample> GetManySamplesByJsonSampleIDs(string jsonSampleIds)
        {
            // Forwards the JSON text unchanged; there is no null check on this path.
            return repository.GetManySamplesByJsonSampleIDs(jsonSampleIds);
        }

        /// <summary>
        /// Process many sample object insertion xml
        /// </summary>
        /// <param name="items"></param>
        public List<Sample> ProcessManySampleXML(List<Sample> items, DbTransaction dbTransaction = null)
        {
            // Builds a <Samples> document covering far more fields than SampleDMXML, and sends it
            // with the caller's optional transaction in one repository call whose result is
            // returned.
            StringBuilder xmlData = new StringBuilder("<Samples>");

            // A null list throws when iterated; an empty list still sends "<Samples>" and
            // "</Samples>" with no Sample elements.
            foreach (var item in items)
            {
                xmlData.AppendLine("<Sample>");
                xmlData.AppendLine("<SampleID>" + item.SampleID.ToString() + "</SampleID>");
                xmlData.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                xmlData.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");

                // In this builder a null nullable field is left out of the XML entirely, unlike
                // SampleDMXML, which writes empty elements for several of them.
                if (item.StatusID.HasValue)
                {
                    xmlData.AppendLine("<StatusID>" + item.StatusID.Value.ToString() + "</StatusID>");
                }

                xmlData.AppendLine("<SampleCategoryID>" + item.SampleCategoryID.ToString() + "</SampleCategoryID>");

                if (item.SampleBarcode.HasValue)
                {
                    xmlData.AppendLine("<SampleBarcode>" + item.SampleBarcode.Value.ToString() + "</SampleBarcode>");
                }

                // Text fields are written every time, even when null or empty, after going through
                // Global.ReplaceSepciaCharacterXML; only ActionRequired below gets its own
                // empty-value check.
                xmlData.AppendLine("<ClientSampleNo>" + Global.ReplaceSepciaCharacterXML(item.ClientSampleNo) + "</ClientSampleNo>");
                xmlData.AppendLine("<Prefix>" + Global.ReplaceSepciaCharacterXML(item.Prefix) + "</Prefix>");
                xmlData.AppendLine("<Suffix>" + Global.ReplaceSepciaCharacterXML(item.Suffix) + "</Suffix>");

                if (item.CatchWeigth.HasValue)
                {
                    // The tag is spelled CatchWeigth here, matching the property name, while
                    // SampleDMXML writes CatchWeight; the reader of each document expects its own
                    // spelling.
                    xmlData.AppendLine("<CatchWeigth>" + item.CatchWeigth.Value.ToString(CultureInfo.InvariantCulture) + "</CatchWeigth>");
                }
                if (item.Flags.HasValue)
                {
                    xmlData.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (item.SampleSequence.HasValue)
                {
                    xmlData.AppendLine("<SampleSequence>" + item.SampleSequence.Value.ToString() + "</SampleSequence>");
                }

                // Dates use the same 12-hour pattern with an AM or PM marker and InvariantCulture,
                // so 14:05:09 is written as 02:05:09 PM.
                if (item.LastUpdatedOn.HasValue)
                {
                    xmlData.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                xmlData.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.CreatedOn.HasValue)
                {
                    xmlData.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                xmlData.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.OldSampleID.HasValue)
                {
                    xmlData.AppendLine("<OldSampleID>" + item.OldSampleID.Value.ToString() + "</OldSampleID>");
                }
                if (item.JobSampleConfigurationID.HasValue)
                {
                    xmlData.AppendLine("<JobSampleConfigurationID>" + item.JobSampleConfigurationID.Value.ToString() + "</JobSampleConfigurationID>");
                }
                if (item.CTAT.HasValue)
                {
                    xmlData.AppendLine("<CTAT>" + item.CTAT.Value.ToString(CultureInfo.InvariantCulture) + "</CTAT>");
                }
                if (item.EFD.HasValue)
                {
                    xmlData.AppendLine("<EFD>" + item.EFD.Value.ToString(CultureInfo.InvariantCulture) + "</EFD>");
                }

                xmlData.AppendLine("<SpecType>" + Global.ReplaceSepciaCharacterXML(item.SpecType) + "</SpecType>");

                if (item.EstTopSize.HasValue)
                {
                    // Decimal-type values are written with InvariantCulture, so a value of 2.75
                    // comes out as "2.75" whatever the thread culture.
                    xmlData.AppendLine("<EstTopSize>" + item.EstTopSize.Value.ToString(CultureInfo.InvariantCulture) + "</EstTopSize>");
                }
                if (item.NumberOfBags.HasValue)
                {
                    // Integer values use plain ToString; they carry no decimal separator, so no
                    // culture argument is passed.
                    xmlData.AppendLine("<NumberOfBags>" + item.NumberOfBags.Value.ToString() + "</NumberOfBags>");
                }

                xmlData.AppendLine("<SampleStation>" + Global.ReplaceSepciaCharacterXML(item.SampleStation) + "</SampleStation>");

                if (item.MassReceived.HasValue)
                {
                    xmlData.AppendLine("<MassReceived>" + item.MassReceived.Value.ToString(CultureInfo.InvariantCulture) + "</MassReceived>");
                }
                if (item.SubmissionID.HasValue)
                {
                    xmlData.AppendLine("<SubmissionID>" + item.SubmissionID.Value.ToString() + "</SubmissionID>");
                }

                xmlData.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                xmlData.AppendLine("<TrainNumber>" + Global.ReplaceSepciaCharacterXML(item.TrainNumber) + "</TrainNumber>");
                xmlData.AppendLine("<ConsignmentNumber>" + Global.ReplaceSepciaCharacterXML(item.ConsignmentNumber) + "</ConsignmentNumber>");

                if (item.NumberOfWagons.HasValue)
                {
                    xmlData.AppendLine("<NumberOfWagons>" + item.NumberOfWagons.Value.ToString() + "</NumberOfWagons>");
                }
                if (item.ReceivedOn.HasValue)
                {
                    xmlData.AppendLine("<ReceivedOn>" + item.ReceivedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ReceivedOn>");
                }

                xmlData.AppendLine("<ReceivedBy>" + Global.ReplaceSepciaCharacterXML(item.ReceivedBy) + "</ReceivedBy>");

                if (item.ApprovedOn.HasValue)
                {
                    xmlData.AppendLine("<ApprovedOn>" + item.ApprovedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ApprovedOn>");
                }

                xmlData.AppendLine("<ApprovedBy>" + Global.ReplaceSepciaCharacterXML(item.ApprovedBy) + "</ApprovedBy>");

                if (item.ReportedOn.HasValue)
                {
                    xmlData.AppendLine("<ReportedOn>" + item.ReportedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ReportedOn>");
                }

                xmlData.AppendLine("<ReportedBy>" + Global.ReplaceSepciaCharacterXML(item.ReportedBy) + "</ReportedBy>");

                if (item.InvoicedOn.HasValue)
                {
                    xmlData.AppendLine("<InvoicedOn>" + item.InvoicedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</InvoicedOn>");
                }

                xmlData.AppendLine("<InvoicedBy>" + Global.ReplaceSepciaCharacterXML(item.InvoicedBy) + "</InvoicedBy>");

                if (item.CancelledOn.HasValue)
                {
                    xmlData.AppendLine("<CancelledOn>" + item.CancelledOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CancelledOn>");
                }

                xmlData.AppendLine("<CancelledBy>" + Global.ReplaceSepciaCharacterXML(item.CancelledBy) + "</CancelledBy>");
                xmlData.AppendLine("<SampleMethod>" + Global.ReplaceSepciaCharacterXML(item.SampleMethod) + "</SampleMethod>");

                if (item.InvoiceID.HasValue)
                {
                    xmlData.AppendLine("<InvoiceID>" + item.InvoiceID.Value.ToString() + "</InvoiceID>");
                }

                xmlData.AppendLine("<Shift>" + Global.ReplaceSepciaCharacterXML(item.Shift) + "</Shift>");

                if (item.VerifiedOn.HasValue)
                {
                    xmlData.AppendLine("<VerifiedOn>" + item.VerifiedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</VerifiedOn>");
                }

                xmlData.AppendLine("<VerifiedBy>" + Global.ReplaceSepciaCharacterXML(item.VerifiedBy) + "</VerifiedBy>");

                if (item.SampleTonnage.HasValue)
                {
                    xmlData.AppendLine("<SampleTonnage>" + item.SampleTonnage.Value.ToString(CultureInfo.InvariantCulture) + "</SampleTonnage>");
                }
                if (item.DumpStartDate.HasValue)
                {
                    xmlData.AppendLine("<DumpStartDate>" + item.DumpStartDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DumpStartDate>");
                }
                if (item.DumpEndDate.HasValue)
                {
                    xmlData.AppendLine("<DumpEndDate>" + item.DumpEndDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DumpEndDate>");
                }
                if (item.SampleingDate.HasValue)
                {
                    xmlData.AppendLine("<SampleingDate>" + item.SampleingDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SampleingDate>");
                }

                xmlData.AppendLine("<StockpileNo>" + Global.ReplaceSepciaCharacterXML(item.StockpileNo) + "</StockpileNo>");
                xmlData.AppendLine("<CoalCondition>" + Global.ReplaceSepciaCharacterXML(item.CoalCondition) + "</CoalCondition>");
                xmlData.AppendLine("<CustProduct>" + Global.ReplaceSepciaCharacterXML(item.CustProduct) + "</CustProduct>");
                xmlData.AppendLine("<SampledBy>" + Global.ReplaceSepciaCharacterXML(item.SampledBy) + "</SampledBy>");
                xmlData.AppendLine("<Product>" + Global.ReplaceSepciaCharacterXML(item.Product) + "</Product>");

                xmlData.AppendLine("<HoleNumber>" + Global.ReplaceSepciaCharacterXML(item.HoleNumber) + "</HoleNumber>");

                if (item.FromDepth.HasValue)
                {
                    xmlData.AppendLine("<FromDepth>" + item.FromDepth.Value.ToString(CultureInfo.InvariantCulture) + "</FromDepth>");
                }
                if (item.ToDepth.HasValue)
                {
                    xmlData.AppendLine("<ToDepth>" + item.ToDepth.Value.ToString(CultureInfo.InvariantCulture) + "</ToDepth>");
                }
                if (item.LinearRecovery.HasValue)
                {
                    xmlData.AppendLine("<LinearRecovery>" + item.LinearRecovery.Value.ToString(CultureInfo.InvariantCulture) + "</LinearRecovery>");
                }

                xmlData.AppendLine("<Seam>" + Global.ReplaceSepciaCharacterXML(item.Seam) + "</Seam>");
                xmlData.AppendLine("<Ply>" + Global.ReplaceSepciaCharacterXML(item.Ply) + "</Ply>");

                if (item.CoreSize.HasValue)
                {
                    xmlData.AppendLine("<CoreSize>" + item.CoreSize.Value.ToString(CultureInfo.InvariantCulture) + "</CoreSize>");
                }

                xmlData.AppendLine("<Drum>" + Global.ReplaceSepciaCharacterXML(item.Drum) + "</Drum>");
                xmlData.AppendLine("<Easting>" + Global.ReplaceSepciaCharacterXML(item.Easting) + "</Easting>");
                xmlData.AppendLine("<Northing>" + Global.ReplaceSepciaCharacterXML(item.Northing) + "</Northing>");

                if (item.DispatchDate.HasValue)
                {
                    xmlData.AppendLine("<DispatchDate>" + item.DispatchDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DispatchDate>");
                }
                if (item.Stage.HasValue)
                {
                    xmlData.AppendLine("<Stage>" + item.Stage.Value.ToString() + "</Stage>");
                }
                if (item.Priority.HasValue)
                {
                    xmlData.AppendLine("<Priority>" + item.Priority.Value.ToString() + "</Priority>");
                }
                if (item.ParentSampleID.HasValue)
                {
                    xmlData.AppendLine("<ParentSampleID>" + item.ParentSampleID.Value.ToString() + "</ParentSampleID>");
                }
                if (item.JobWorkflowID.HasValue)
                {
                    xmlData.AppendLine("<JobWorkflowID>" + item.JobWorkflowID.Value.ToString() + "</JobWorkflowID>");
                }
                if (item.thickness.HasValue)
                {
                    xmlData.AppendLine("<thickness>" + item.thickness.Value.ToString(CultureInfo.InvariantCulture) + "</thickness>");
                }

                // ComposedSampleIDs is a single text field and goes through the same helper as the
                // other strings, so any separator inside it is kept as given.
                xmlData.AppendLine("<ComposedSampleIDs>" + Global.ReplaceSepciaCharacterXML(item.ComposedSampleIDs) + "</ComposedSampleIDs>");

                if (item.CoreDiameter.HasValue)
                {
                    xmlData.AppendLine("<CoreDiameter>" + item.CoreDiameter.Value.ToString(CultureInfo.InvariantCulture) + "</CoreDiameter>");
                }
                if (item.InitialMass.HasValue)
                {
                    xmlData.AppendLine("<InitialMass>" + item.InitialMass.Value.ToString(CultureInfo.InvariantCulture) + "</InitialMass>");
                }

                xmlData.AppendLine("<Grade>" + Global.ReplaceSepciaCharacterXML(item.Grade) + "</Grade>");

                if (item.SampleStartTon.HasValue)
                {
                    xmlData.AppendLine("<SampleStartTon>" + item.SampleStartTon.Value.ToString(CultureInfo.InvariantCulture) + "</SampleStartTon>");
                }
                if (item.SampleEndTon.HasValue)
                {
                    xmlData.AppendLine("<SampleEndTon>" + item.SampleEndTon.Value.ToString(CultureInfo.InvariantCulture) + "</SampleEndTon>");
                }
                // DepartmentID is left out when null here, while SampleDMXML writes an empty
                // DepartmentID element for the same case.
                if (item.DepartmentID.HasValue)
                {
                    xmlData.AppendLine("<DepartmentID>" + item.DepartmentID.Value.ToString() + "</DepartmentID>");
                }

                xmlData.AppendLine("<SealNumber>" + Global.ReplaceSepciaCharacterXML(item.SealNumber) + "</SealNumber>");
                xmlData.AppendLine("<RetainedSealNumber>" + Global.ReplaceSepciaCharacterXML(item.RetainedSealNumber) + "</RetainedSealNumber>");

                if (item.SamplingPointID.HasValue)
                {
                    xmlData.AppendLine("<SamplingPointID>" + item.SamplingPointID.Value.ToString() + "</SamplingPointID>");
                }
                if (item.ProductID.HasValue)
                {
                    xmlData.AppendLine("<ProductID>" + item.ProductID.Value.ToString() + "</ProductID>");
                }
                if (item.ProductGradeID.HasValue)
                {
                    xmlData.AppendLine("<ProductGradeID>" + item.ProductGradeID.Value.ToString() + "</ProductGradeID>");
                }

                xmlData.AppendLine("<ProductSulphurContent>" + Global.ReplaceSepciaCharacterXML(item.ProductSulphurContent) + "</ProductSulphurContent>");

                if (item.VFBottle.HasValue)
                {
                    xmlData.AppendLine("<VFBottle>" + item.VFBottle.Value.ToString(CultureInfo.InvariantCulture) + "</VFBottle>");
                }

                xmlData.AppendLine("<SentFrom>" + Global.ReplaceSepciaCharacterXML(item.SentFrom) + "</SentFrom>");
                xmlData.AppendLine("<SentBy>" + Global.ReplaceSepciaCharacterXML(item.SentBy) + "</SentBy>");

                if (item.SentOn.HasValue)
                {
                    xmlData.AppendLine("<SentOn>" + item.SentOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SentOn>");
                }

                xmlData.AppendLine("<LotRef>" + Global.ReplaceSepciaCharacterXML(item.LotRef) + "</LotRef>");
                xmlData.AppendLine("<SourceSystemSampleID>" + Global.ReplaceSepciaCharacterXML(item.SourceSystemSampleID) + "</SourceSystemSampleID>");

                if (item.DivisionID.HasValue)
                {
                    xmlData.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }
                if (item.SampleTypeID.HasValue)
                {
                    xmlData.AppendLine("<SampleTypeID>" + item.SampleTypeID.Value.ToString() + "</SampleTypeID>");
                }
                if (item.AssetID.HasValue)
                {
                    xmlData.AppendLine("<AssetID>" + item.AssetID.Value.ToString() + "</AssetID>");
                }

                xmlData.AppendLine("<AssetNameOther>" + Global.ReplaceSepciaCharacterXML(item.AssetNameOther) + "</AssetNameOther>");
                xmlData.AppendLine("<ProductOther>" + Global.ReplaceSepciaCharacterXML(item.ProductOther) + "</ProductOther>");

                if (item.DueDate.HasValue)
                {
                    xmlData.AppendLine("<DueDate>" + item.DueDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DueDate>");
                }
                if (item.DateCompleted.HasValue)
                {
                    xmlData.AppendLine("<DateCompleted>" + item.DateCompleted.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DateCompleted>");
                }

                xmlData.AppendLine("<CompletedBy>" + Global.ReplaceSepciaCharacterXML(item.CompletedBy) + "</CompletedBy>");
                xmlData.AppendLine("<FinalCondition>" + Global.ReplaceSepciaCharacterXML(item.FinalCondition) + "</FinalCondition>");
                xmlData.AppendLine("<FinalConditionColor>" + Global.ReplaceSepciaCharacterXML(item.FinalConditionColor) + "</FinalConditionColor>");

                if (item.ChartSetID.HasValue)
                {
                    xmlData.AppendLine("<ChartSetID>" + item.ChartSetID.Value.ToString() + "</ChartSetID>");
                }

                xmlData.AppendLine("<SampleInfo>" + Global.ReplaceSepciaCharacterXML(item.SampleInfo) + "</SampleInfo>");
                xmlData.AppendLine("<CollectedBy>" + Global.ReplaceSepciaCharacterXML(item.CollectedBy) + "</CollectedBy>");

                if (item.CollectedOn.HasValue)
                {
                    xmlData.AppendLine("<CollectedOn>" + item.CollectedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CollectedOn>");
                }

                xmlData.AppendLine("<SubmittedBy>" + Global.ReplaceSepciaCharacterXML(item.SubmittedBy) + "</SubmittedBy>");

                if (item.SubmittedOn.HasValue)
                {
                    xmlData.AppendLine("<SubmittedOn>" + item.SubmittedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SubmittedOn>");
                }

                xmlData.AppendLine("<CollectedFrom>" + Global.ReplaceSepciaCharacterXML(item.CollectedFrom) + "</CollectedFrom>");

                if (item.JobFieldTemplateID.HasValue)
                {
                    xmlData.AppendLine("<JobFieldTemplateID>" + item.JobFieldTemplateID.Value.ToString() + "</JobFieldTemplateID>");
                }
                // SiteID and SubSiteID follow the same rule: written only when present, using
                // plain ToString.
                if (item.SiteID.HasValue)
                {
                    xmlData.AppendLine("<SiteID>" + item.SiteID.Value.ToString() + "</SiteID>");
                }
                if (item.SubSiteID.HasValue)
                {
                    xmlData.AppendLine("<SubSiteID>" + item.SubSiteID.Value.ToString() + "</SubSiteID>");
                }

                // ActionRequired is written as an empty element when null or empty. Otherwise the
                // text goes through the same escape helper used for the other text
                // fields.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xmlData.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlData.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                xmlData.AppendLine("</Sample>");
            }

            // The closing root tag is appended after the loop; the root names differ between
            // builders, <Samples> here and <JOB> in the others.
            xmlData.AppendLine("</Samples>");

            // The transaction is passed through unchanged, and the list returned comes from
            // ProcessManySampleXML rather than from the input items.
            return repository.ProcessManySampleXML(xmlData.ToString(), dbTransaction);
        }
    }
}
