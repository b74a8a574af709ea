/*
 * Provides job data access by forwarding most calls to one JobRepository shared by every instance,
 * passing a null transaction wherever the caller supplies none. The batch ordering methods build
 * one XML text of job IDs and order numbers and send it to the repository in a single call, not
 * one call per job. ResetLabSectionsAsPerTests reads the job, its tests, schemes and scheme
 * elements through other data controllers, then deletes, inserts and updates the job's lab section
 * rows so they match, with all of this running under the caller's transaction.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobDataController : IDALDataBigIntController<Job>
    {
        /// <summary>
        /// Static, so every JobDataController instance and every thread uses the same repository
        /// object, which the static constructor creates once before first use.
        /// </summary>
        static JobRepository repository;
        static JobDataController()
        {
            repository = new JobRepository("Oblavan");
        }
        
        /// <summary>
        /// The int overload forwards to the same repository lookup as the long overloads, with no
        /// transaction.
        /// </summary>
        public Job GetOne(int iD)
        {
            return repository.GetJobByJobID(iD, null);
        }
        
        public Job GetOne(long iD)
        {
            return repository.GetJobByJobID(iD, null);
        }

        public Job GetOne(long iD, DbTransaction dbTransaction)
        {
            return repository.GetJobByJobID(iD, dbTransaction);
        }

        public Job GetJobByJobTypeIDAndByLocationIDAndByStatusID(int jobTypeID, int locationID, int statusID)
        {
            return repository.GetJobByJobTypeIDAndByLocationIDAndByStatusID(jobTypeID, locationID, statusID);
        }

        /// <summary>
        /// A null or empty list returns a new empty list without calling the repository. Otherwise
        /// the IDs are sent as JSON array text, so IDs 12, 15 and 20 become "[12,15,20]".
        /// </summary>
        public List<Job> GetMany(List<long> iD)
        {
            if (iD == null || iD.Count == 0) return new List<Job>();
            return repository.GetManyJobByJsonJobIDs("[" + String.Join(",", iD) + "]");
        }

        public List<Job> GetJobSummaryByStatus(int iD, int? clientID, string priority, int? locationID)
        {
            return repository.GetJobSummaryByStatus(iD, clientID, priority, locationID);
        }

        /// <summary>
        /// Every argument is forwarded unchanged; any locking, auditing and loading of detail is
        /// done by the repository method.
        /// </summary>
        public Job GetAndLockJobWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID)
        {
            return repository.GetAndLockJobWithDetail(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
        }
        
        public void LockJobWithAudit(long jobID, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID)
        {
            repository.LockJobWithAudit(jobID, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
        }

        public List<Job> GetAll()
        {
            return repository.GetAllFromJob();
        }

        /// <summary>
        /// Returns the same instance it was given, not a new object, so any values the repository
        /// sets on it during Add are visible to the caller.
        /// </summary>
        public Job InsertOne(Job domainObject)
        {
            return InsertOne(domainObject, null);
        }

        public Job InsertOne(Job domainObject, DbTransaction dbTransaction)
        {
            repository.Add(domainObject, dbTransaction);
            return domainObject;
        }

        /// <summary>
        /// Each job is added on its own with no shared transaction, so if one Add throws, the
        /// earlier jobs have already been passed to Add and no list is returned. A null list throws
        /// when the loop starts.
        /// </summary>
        public List<Job> InsertMany(List<Job> domainObject)
        {
            List<Job> addedList = new List<Job>();
            foreach (var obj in domainObject)
            {
                repository.Add(obj, null);
                addedList.Add(obj);
            }
            return addedList;
        }

        public void UpdateOne(Job domainObject)
        {
            UpdateOne(domainObject, null);
        }

        public void UpdateOne(Job domainObject, DbTransaction dbTransaction)
        {
            repository.Save(domainObject, dbTransaction);
        }

        /// <summary>
        /// Saves one job at a time with no transaction, so a failure partway leaves the earlier
        /// saves already issued.
        /// </summary>
        public void UpdateMany(List<Job> domainObject)
        {
            foreach (Job obj in domainObject)
            {
                repository.Save(obj,null);
            }
        }
        /// <summary>
        /// Only JobID is read from the object, so a Job with just its ID set is enough to delete
        /// it.
        /// </summary>
        public void DeleteOne(Job domainObject)
        {
            repository.Remove(domainObject.JobID);
        }

        /// <summary>
        /// Gives jobs an ascending 1-based PrebookSummaryOrder by list position: jobs [40, 41, 42]
        /// get 1, 2 and 3. Each tag and value is written with AppendLine, so values sit on their
        /// own lines between their tags. An empty list still calls the repository, with only the
        /// JOB root element.
        /// </summary>
        public void UpdateJobPreBookOrder(List<Job> domainObject)
        {
            StringBuilder jobsPreBookOrderXML = new StringBuilder("<JOB>");
            int count = 0;
            foreach (Job obj in domainObject)
            {
                count++;
                jobsPreBookOrderXML.AppendLine("<job>");
                jobsPreBookOrderXML.AppendLine("<JobID>"); jobsPreBookOrderXML.AppendLine(obj.JobID.ToString()); jobsPreBookOrderXML.AppendLine("</JobID><PrebookSummaryOrder>");
                jobsPreBookOrderXML.AppendLine(count.ToString()); jobsPreBookOrderXML.AppendLine("</PrebookSummaryOrder>");
                jobsPreBookOrderXML.AppendLine("</job>");
            }
            jobsPreBookOrderXML.AppendLine("</JOB>");
            repository.UpdateJobPreBookOrder(jobsPreBookOrderXML.ToString());
        }

        /// <summary>
        /// Same XML layout as UpdateJobPreBookOrder but counting down from the list size: with
        /// three jobs, the first gets 3, the second 2 and the last 1.
        /// </summary>
        public void UpdateJobPreBookOrderDesc(List<Job> domainObject)
        {
            StringBuilder jobsPreBookOrderXML = new StringBuilder("<JOB>");
            int count = domainObject.Count;
            foreach (Job obj in domainObject)
            {
                jobsPreBookOrderXML.AppendLine("<job>");
                jobsPreBookOrderXML.AppendLine("<JobID>"); jobsPreBookOrderXML.AppendLine(obj.JobID.ToString()); jobsPreBookOrderXML.AppendLine("</JobID><PrebookSummaryOrder>");
                jobsPreBookOrderXML.AppendLine(count.ToString()); jobsPreBookOrderXML.AppendLine("</PrebookSummaryOrder>");
                jobsPreBookOrderXML.AppendLine("</job>");
                count--;
            }
            jobsPreBookOrderXML.AppendLine("</JOB>");
            repository.UpdateJobPreBookOrder(jobsPreBookOrderXML.ToString());
        }

        /// <summary>
        /// Writes the caller's own order number for each job ID instead of one derived from
        /// position. The pairs are first wrapped in Job objects only to carry the ID and number
        /// into the XML loop. A null order value is written as an empty element, because a null
        /// int? converts to an empty string.
        /// </summary>
        public void UpdatePrebookOrderJobIDPrebookNo(List<KeyValuePair<long, int?>> domainObject)
        {
            List<Job> jobPrebookNo = new List<Job>();
            foreach (KeyValuePair<long, int?> idPair in domainObject)
            {
                Job job = new Job();
                job.JobID = idPair.Key;
                job.PrebookSummaryOrder = idPair.Value;
                jobPrebookNo.Add(job);
            }

            StringBuilder jobsPreBookOrderXML = new StringBuilder("<JOB>");
            int count = domainObject.Count;
            foreach (Job obj in jobPrebookNo)
            {
                jobsPreBookOrderXML.AppendLine("<job>");
                jobsPreBookOrderXML.AppendLine("<JobID>"); jobsPreBookOrderXML.AppendLine(obj.JobID.ToString()); jobsPreBookOrderXML.AppendLine("</JobID><PrebookSummaryOrder>");
                jobsPreBookOrderXML.AppendLine(obj.PrebookSummaryOrder.ToString()); jobsPreBookOrderXML.AppendLine("</PrebookSummaryOrder>");
                jobsPreBookOrderXML.AppendLine("</job>");
                count--;
            }
            jobsPreBookOrderXML.AppendLine("</JOB>");
            repository.UpdateJobPreBookOrder(jobsPreBookOrderXML.ToString());
        }

        /// <summary>
        /// Builds the same kind of XML as UpdatePrebookOrderJobIDPrebookNo but with PrepOrder
        /// elements. PrebookSummaryOrder is used only to carry each pair's value, and priorityID
        /// goes to the repository alongside the XML.
        /// </summary>
        public void UpdatePrepOrder(List<KeyValuePair<long, int?>> domainObject, int priorityID)
        {
            List<Job> jobPrepNo = new List<Job>();
            foreach (KeyValuePair<long, int?> idPair in domainObject)
            {
                Job job = new Job();
                job.JobID = idPair.Key;
                job.PrebookSummaryOrder = idPair.Value;
                jobPrepNo.Add(job);
            }

            StringBuilder jobsPreBookOrderXML = new StringBuilder("<JOB>");
            int count = domainObject.Count;
            foreach (Job obj in jobPrepNo)
            {
                jobsPreBookOrderXML.AppendLine("<job>");
                jobsPreBookOrderXML.AppendLine("<JobID>"); jobsPreBookOrderXML.AppendLine(obj.JobID.ToString()); jobsPreBookOrderXML.AppendLine("</JobID><PrepOrder>");
                jobsPreBookOrderXML.AppendLine(obj.PrebookSummaryOrder.ToString()); jobsPreBookOrderXML.AppendLine("</PrepOrder>");
                jobsPreBookOrderXML.AppendLine("</job>");
                count--;
            }
            jobsPreBookOrderXML.AppendLine("</JOB>");
            repository.UpdateJobPrepOrder(jobsPreBookOrderXML.ToString(), priorityID);
        }

        public void UpdateJobTFDEFD(long jobID, int locationID, int clientID, int? clientAddressID, int? siteID, int? targetDaysToFinish, int? estimatedDaysToFinish, int? productionListPriority, DateTime? dateReceived)
        {
            repository.UpdateJobTFDEFD(jobID, locationID, clientID, clientAddressID, siteID, targetDaysToFinish, estimatedDaysToFinish, productionListPriority, dateReceived);
        }
        
        /// <summary>
        /// Removes jobs one by one by JobID with no transaction, in list order.
        /// </summary>
        public void DeleteMany(List<Job> domainObject)
        {
            foreach (Job obj in domainObject)
            {
                repository.Remove(obj.JobID);
            }
        }

        /// <summary>
        /// Maps the positional arrays of the search parameter onto GetJobSearch's arguments, so a
        /// caller must fill SearchObjects[0..1], SearchBigInts[0..1], SearchInts[0..45],
        /// SearchStrings[0..17] and SearchDates[0..5] in exactly this layout, or indexing fails.
        /// SearchObjects entries must be null or boxed bools, or the cast throws. Most string
        /// filters are paired with an operator code from SearchInts[27..40] and SearchInts[44]
        /// through SearchHelper.StringOp, while SearchStrings[12], [15] and [17] are passed without
        /// one.
        /// </summary>
        public List<Job> Search(WCFSearchParameter domainObject)
        {
            return repository.GetJobSearch((bool?)domainObject.SearchObjects[0], (bool?)domainObject.SearchObjects[1], domainObject.SearchBigInts[0], domainObject.SearchBigInts[1], domainObject.SearchInts[0], domainObject.SearchInts[1], domainObject.SearchInts[2], domainObject.SearchInts[3], domainObject.SearchInts[4], domainObject.SearchInts[5], domainObject.SearchInts[6], domainObject.SearchInts[7], domainObject.SearchInts[8], domainObject.SearchInts[9], domainObject.SearchStrings[17], domainObject.SearchInts[10], domainObject.SearchInts[11], domainObject.SearchInts[12], domainObject.SearchInts[13], domainObject.SearchInts[14], domainObject.SearchInts[15], domainObject.SearchInts[16], domainObject.SearchInts[17], domainObject.SearchInts[18], domainObject.SearchInts[19], domainObject.SearchInts[20], domainObject.SearchInts[21], domainObject.SearchInts[22], domainObject.SearchInts[23], domainObject.SearchInts[24], domainObject.SearchInts[25], domainObject.SearchInts[26],
                SearchHelper.StringOp(domainObject.SearchInts[27], domainObject.SearchStrings[0]), SearchHelper.StringOp(domainObject.SearchInts[28], domainObject.SearchStrings[1]), SearchHelper.StringOp(domainObject.SearchInts[29], domainObject.SearchStrings[2]), SearchHelper.StringOp(domainObject.SearchInts[30], domainObject.SearchStrings[3]), SearchHelper.StringOp(domainObject.SearchInts[31], domainObject.SearchStrings[4]), SearchHelper.StringOp(domainObject.SearchInts[32], domainObject.SearchStrings[5]), SearchHelper.StringOp(domainObject.SearchInts[33], domainObject.SearchStrings[6]), SearchHelper.StringOp(domainObject.SearchInts[34], domainObject.SearchStrings[7]), SearchHelper.StringOp(domainObject.SearchInts[35], domainObject.SearchStrings[8]), SearchHelper.StringOp(domainObject.SearchInts[36], domainObject.SearchStrings[9]), SearchHelper.StringOp(domainObject.SearchInts[37], domainObject.SearchStrings[10]), SearchHelper.StringOp(domainObject.SearchInts[38], domainObject.SearchStrings[11]), SearchHelper.StringOp(domainObject.SearchInts[39], domainObject.SearchStrings[13]), domainObject.SearchDates[0], domainObject.SearchDates[1], domainObject.SearchDates[2], domainObject.SearchDates[3], domainObject.SearchDates[4], domainObject.SearchDates[5], domainObject.SearchStrings[12], SearchHelper.StringOp(domainObject.SearchInts[40], domainObject.SearchStrings[14]), domainObject.SearchStrings[15], domainObject.SearchInts[41], domainObject.SearchInts[42], domainObject.SearchInts[43], SearchHelper.StringOp(domainObject.SearchInts[44], domainObject.SearchStrings[16]),(short?) domainObject.SearchInts[45]);
        }

        /// <summary>
        /// Calls the same search with every filter null except locationID, which fills the slot
        /// Search takes from SearchInts[6], and the job name combined with its operator, which
        /// fills the slot Search takes from SearchInts[40] and SearchStrings[14].
        /// </summary>
        public List<Job> SearchByJobName(string jobName, int locationID, int jobNameOperator)
        {
            return repository.GetJobSearch(null, null, null, null, null, null, null, null, null, null, locationID, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, SearchHelper.StringOp(jobNameOperator, jobName), null, null, null, null, null, null);
        }

        public List<Job> GetManyJobByLocationIDAndStatusID(int locationID, int statusID)
        {
            return repository.GetManyJobByLocationAndStatusID(locationID, statusID); 
        }

        public List<Job> GetManyJobByJobName(string jobName)
        {
            return repository.GetManyJobByJobName(jobName);
        }

        /// <summary>
        /// Behaves the same as GetMany: an empty or null list returns an empty list, and otherwise
        /// the IDs go to the repository as JSON array text.
        /// </summary>
        public List<Job> GetManyJobByJobID(List<long> jobIDs)
        {
            if (jobIDs == null || jobIDs.Count == 0) return new List<Job>();
            return repository.GetManyJobByJsonJobIDs("[" + String.Join(",", jobIDs) + "]");
        }

        /// <summary>
        /// Uses only SearchInts[0..2], SearchStrings[0..2] and SearchDates[0..1] of the parameter,
        /// in that order.
        /// </summary>
        public List<long> GetListExistingJobIDs(WCFSearchParameter domainObject)
        {
            return repository.GetListExistingJobIDs(domainObject.SearchInts[0], domainObject.SearchInts[1], domainObject.SearchInts[2], domainObject.SearchStrings[0], domainObject.SearchStrings[1], domainObject.SearchDates[0], domainObject.SearchDates[1], domainObject.SearchStrings[2]);
        }
        /// <summary>
        /// Uses the repository's AddBunk path with no transaction and returns the instance it was
        /// given.
        /// </summary>
        public Job InsertOneBunk(Job domainObject)
        {
            repository.AddBunk(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Makes the job's lab section rows match the lab sections of the schemes behind the job's
        /// tests. Rows whose suite lab section is no longer needed are deleted, missing ones are
        /// inserted, and kept rows have TotalScheme recalculated. A jobID of zero or less does
        /// nothing.
        /// </summary>
        public void ResetLabSectionsAsPerTests(long jobID, DbTransaction dbTransaction = null)
        {
            if (jobID > 0)
            {
                JobLabSectionDataController jobLabSection = new JobLabSectionDataController();
                List<Test> tests = new List<Test>();
                // The job must exist, since its DivisionID is read next; a null result would throw
                // here.
                var job = GetOne(jobID, dbTransaction);
                List<JobLabSection> jobLabSections = jobLabSection.GetManyByJobID(jobID, dbTransaction);
                // In division 5, tests come only from the job's samples in category 13; in every
                // other division all of the job's tests are used.
                if (job.DivisionID == 5)
                {
                    var mappedSamples = new SampleDataController().GetSamplesByJobID(jobID, dbTransaction).Where(obj => obj.SampleCategoryID == 13);
                    tests = new TestDataController().GetManyTestsBySampleIDs(String.Join(",", mappedSamples.Select(obj => obj.SampleID)), dbTransaction);
                }
                else
                {
                    tests = new TestDataController().GetTestByJobID(jobID, dbTransaction);
                }
                // Test SuiteID values are used as scheme IDs for the scheme and scheme element
                // lookups that follow.
                var distinctVariantsAdded = tests.Select(obj => obj.SuiteID).Distinct();
                var schemes = new SchemeDataController().GetManySchemesBySchemeIDs(String.Join(",", distinctVariantsAdded), dbTransaction);
                // For division 5, only schemes that have at least one element with flag bit 32 set
                // are kept. An element with a null Flags value counts as not flagged.
                if (job.DivisionID == 5)
                {
                    var reportedSchemeElements = new SchemeElementDataController().GetManySchemeElementsBySchemeIDs(String.Join(",", distinctVariantsAdded), dbTransaction).Where(obj => (obj.Flags.GetValueOrDefault() & 32) == 32).ToList();
                    // Reassigning this narrows the scheme elements loaded below as well as the
                    // schemes kept here.
                    distinctVariantsAdded = reportedSchemeElements.Select(obj => obj.SchemeID).Distinct();
                    schemes = schemes.Where(obj => distinctVariantsAdded.Contains(obj.SchemeID)).ToList();

                }
                // The target set of suite lab section IDs. Null or non-positive LabSectionID
                // values are dropped, so every entry has a positive value and .Value is safe to
                // read on it later.
                var distinctLabSectionsTests = schemes.Where(obj => obj.LabSectionID > 0).Select(obj => obj.LabSectionID).Distinct().ToList();
                // Only reported elements count toward TotalScheme. The Where is deferred, so the
                // filter runs again each time this is enumerated in the loops below.
                var schemeElements = new SchemeElementDataController().GetManySchemeElementsBySchemeIDs(String.Join(",", distinctVariantsAdded), dbTransaction).Where(obj => obj.Reported);
                // Holds existing rows whose suite lab section is not in the target set; these are
                // the rows that get deleted.
                var jobLabSectionsAlreadyAdded = jobLabSections.Where(obj => !distinctLabSectionsTests.Contains(obj.SuiteLabSectionID)).ToList();
                if (jobLabSectionsAlreadyAdded.Count() > 0)
                {
                    jobLabSection.DeleteMany(jobLabSectionsAlreadyAdded.ToList(), dbTransaction);
                }
                var alreadyAddedLabSectionIDs = jobLabSections.Select(obj => obj.SuiteLabSectionID);
                // Target IDs with no existing row. Comparing against every existing row is correct
                // even after the deletes, because deleted rows were never in the target set.
                var newLabSectionsIDs = distinctLabSectionsTests.Where(obj => !alreadyAddedLabSectionIDs.Contains(obj.Value)).Distinct();

                List<JobLabSection> jobLabSectionsToAdd = new List<JobLabSection>();
                foreach (var id in newLabSectionsIDs)
                {
                    if (id.HasValue)
                    {
                        // LabSectionID starts at -1 and stays -1 if no lab section matching the
                        // test location is found below.
                        JobLabSection labSection = new JobLabSection() { JobID = jobID, SuiteLabSectionID = id.Value, LabSectionID = -1 };
                        var schemeIDs = schemes.Where(obj => obj.LabSectionID == labSection.SuiteLabSectionID).Select(obj => obj.SchemeID).Distinct();
                        // Counts the distinct reported element IDs across all schemes in this lab
                        // section. Schemes with reported elements {101, 102} and {102, 103} give
                        // 3.
                        labSection.TotalScheme = schemeElements.Where(se => schemeIDs.Contains(se.SchemeID)).Select(se => se.SchemeElementID).Distinct().Count();
                        jobLabSectionsToAdd.Add(labSection);
                    }

                }

                if (jobLabSectionsToAdd.Count > 0)
                {
                    var allLabSections = new LabSectionsDataController().GetAll(dbTransaction);
                    // The location comes from the first test only, and First() throws if tests is
                    // empty.
                    var locationID = tests.First().LocationID;
                    foreach (var labSection in jobLabSectionsToAdd)
                    {
                        // Resolves the suite lab section's name, then looks for the lab section
                        // with that same name at the test location, and stores its ID on the new
                        // row.
                        var labLocationName = allLabSections.FirstOrDefault(obj => obj.LabSectionID == labSection.SuiteLabSectionID)?.LabSectionName;
                        var jobLabSectionName = allLabSections.FirstOrDefault(obj => obj.LocationID == locationID && obj.LabSectionName == labLocationName);
                        if (jobLabSectionName != null) labSection.LabSectionID = jobLabSectionName.LabSectionID;
                    }

                    jobLabSection.InsertMany(jobLabSectionsToAdd, dbTransaction);
                }

                List<JobLabSection> jobLabSectionsToUpdate = new List<JobLabSection>();
                // Existing rows that stay get a fresh TotalScheme count, worked out as for new
                // rows, and only rows whose count changed are written back.
                foreach (var addedID in jobLabSections.Where(obj => distinctLabSectionsTests.Contains(obj.SuiteLabSectionID)))
                {
                    var schemeIDs = schemes.Where(obj => obj.LabSectionID == addedID.SuiteLabSectionID).Select(obj => obj.SchemeID).Distinct();
                    var totalScheme = schemeElements.Where(se => schemeIDs.Contains(se.SchemeID)).Select(se => se.SchemeElementID).Distinct().Count();
                    if (addedID.TotalScheme != totalScheme)
                    {
                        addedID.TotalScheme = totalScheme;
                        jobLabSectionsToUpdate.Add(addedID);
                    }

                }

                if (jobLabSectionsToUpdate.Count > 0)
                {
                    jobLabSection.UpdateMany(jobLabSectionsToUpdate, dbTransaction);
                }
            }
        }

        public List<Job> GetTopJobsWithMostSamples(long? dashboardWidgetUserID)
        {
            return repository.GetTopJobsWithMostSamples(dashboardWidgetUserID);
        }
    }
}
