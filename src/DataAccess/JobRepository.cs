using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobRepository : Repository<Job>
    {
        private readonly AuditDetailRepository auditDetails;

        public JobRepository(string databaseName) : base(databaseName, "JobID")
        {
            auditDetails = new AuditDetailRepository(databaseName);
        }

        public List<Job> GetAllFromJob()
        {
            return GetAll();
        }

        public Job GetJobByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetOne(jobID, dbTransaction);
        }

        /// <summary>
        /// The slots are named as JobMineralsDataController and JobCoalDataController read the same
        /// positions: arg2 (SearchBigInts[0]) is the job id, arg4 (SearchInts[0]) the job type,
        /// arg6 (SearchInts[2]) the job priority and arg19 (SearchInts[14]) the job status, so they
        /// filter JobID, JobTypeID, PriorityID and StatusID; locationID and jobName filter their columns.
        /// arg0, arg1, arg3, arg5, arg7, arg8, arg9, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30, arg31, arg32, arg33, arg34, arg35, arg36, arg37, arg38, arg39, arg40, arg41, arg42, arg43, arg44, arg45, arg46, arg47, arg48, arg49, arg50, arg51, arg53, arg54, arg55, arg56, arg57, arg58 name no column of Job, so they filter nothing.
        /// </summary>
        public List<Job> GetJobSearch(bool? arg0, bool? arg1, long? arg2, long? arg3, int? arg4, int? arg5, int? arg6, int? arg7, int? arg8, int? arg9, int? locationID, int? arg11, int? arg12, int? arg13, string arg14, int? arg15, int? arg16, int? arg17, int? arg18, int? arg19, int? arg20, int? arg21, int? arg22, int? arg23, int? arg24, int? arg25, int? arg26, int? arg27, int? arg28, int? arg29, int? arg30, int? arg31, string arg32, string arg33, string arg34, string arg35, string arg36, string arg37, string arg38, string arg39, string arg40, string arg41, string arg42, string arg43, string arg44, DateTime? arg45, DateTime? arg46, DateTime? arg47, DateTime? arg48, DateTime? arg49, DateTime? arg50, string arg51, string jobName, string arg53, int? arg54, int? arg55, int? arg56, string arg57, short? arg58)
        {
            return Search(new { arg0, arg1, JobID = arg2, arg3, JobTypeID = arg4, arg5, PriorityID = arg6, arg7, arg8, arg9, locationID, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, StatusID = arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30, arg31, arg32, arg33, arg34, arg35, arg36, arg37, arg38, arg39, arg40, arg41, arg42, arg43, arg44, arg45, arg46, arg47, arg48, arg49, arg50, arg51, jobName, arg53, arg54, arg55, arg56, arg57, arg58 });
        }

        /// <summary>
        /// The jobs in the order of the ids in the JSON array.
        /// </summary>
        public List<Job> GetManyJobByJsonJobIDs(string jobIDs)
        {
            return GetManyInOrder("JobID", JsonValues(jobIDs));
        }

        public Job GetJobByJobTypeIDAndByLocationIDAndByStatusID(int jobTypeID, int locationID, int statusID)
        {
            return GetOneWhere(new { jobTypeID, locationID, statusID });
        }

        public List<Job> GetManyJobByLocationAndStatusID(int locationID, int statusID)
        {
            return GetManyWhere(new { locationID, statusID });
        }

        public List<Job> GetManyJobByJobName(string jobName)
        {
            return GetManyWhere(new { jobName });
        }

        /// <summary>
        /// The jobs in the status; clientID and locationID, when given, narrow them, and priority
        /// is a comma-separated list of PriorityIDs ("1,3"), empty for any.
        /// </summary>
        public List<Job> GetJobSummaryByStatus(int statusID, int? clientID, string priority, int? locationID)
        {
            string sql = "SELECT * FROM " + Table + " WHERE StatusID = @statusID AND (@clientID IS NULL OR ClientID = @clientID)"
                + " AND (@locationID IS NULL OR LocationID = @locationID)";
            string[] priorities = SplitList(priority);
            if (priorities.Length > 0)
                sql += " AND PriorityID IN @priorities";
            return Query<Job>(sql + " ORDER BY JobID", new { statusID, clientID, locationID, priorities });
        }

        /// <summary>
        /// The ids of the stored jobs that match every given filter (null or empty filters
        /// nothing): location, client, status, job name, priority (PriorityIDs "1,3"), received on
        /// or after dateFrom and on or before dateTo, and one of jobIDs ("5,9").
        /// </summary>
        public List<long> GetListExistingJobIDs(int? locationID, int? clientID, int? statusID, string jobName, string priority, DateTime? dateFrom, DateTime? dateTo, string jobIDs)
        {
            string sql = "SELECT JobID FROM " + Table + " WHERE (@locationID IS NULL OR LocationID = @locationID) AND (@clientID IS NULL OR ClientID = @clientID)"
                + " AND (@statusID IS NULL OR StatusID = @statusID) AND (@jobName IS NULL OR JobName = @jobName)"
                + " AND (@dateFrom IS NULL OR DateReceived >= @dateFrom) AND (@dateTo IS NULL OR DateReceived <= @dateTo)";
            string[] priorities = SplitList(priority), ids = SplitList(jobIDs);
            if (priorities.Length > 0)
                sql += " AND PriorityID IN @priorities";
            if (ids.Length > 0)
                sql += " AND JobID IN @ids";
            return Query<long>(sql + " ORDER BY JobID", new { locationID, clientID, statusID, jobName = string.IsNullOrEmpty(jobName) ? null : jobName, dateFrom, dateTo, priorities, ids });
        }

        /// <summary>
        /// A bunk job keeps the JobID it is given, which must not be stored yet
        /// (InvalidOperationException); without one it gets the next, as Add does.
        /// </summary>
        public void AddBunk(Job job)
        {
            InTransaction(transaction =>
            {
                if (job.JobID > 0 && GetOne(job.JobID, transaction) != null)
                    throw new InvalidOperationException("Job " + job.JobID + " is already stored.");
                Add(job, transaction);
                return 0;
            });
        }

        /// <summary>
        /// Locks the job for lockedBy (a null lockedBy unlocks it) and, when the job is stored,
        /// records an Audit (description, location) in labuser, where AuditDataController reads it,
        /// with one AuditDetail (type, who, when, detail description, the job as its event).
        /// </summary>
        public void LockJobWithAudit(long jobID, string lockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction =>
            {
                if (Execute("UPDATE " + Table + " SET LockedBy = @lockedBy, LockedOn = @lockedOn WHERE JobID = @jobID", new { jobID, lockedBy, lockedOn }, transaction) == 0)
                    return 0;
                long auditID = Query<long>("INSERT INTO labuser.Audit (AuditID, Description, LocationID) SELECT IFNULL(MAX(AuditID), 0) + 1, @auditDescription, @currentLocationID"
                    + " FROM labuser.Audit RETURNING AuditID", new { auditDescription, currentLocationID }, transaction, "labuser").Single();
                auditDetails.Add(new AuditDetail { AuditID = auditID, AuditTypeID = auditTypeID, CreatedBy = lockedBy, CreatedOn = lockedOn, Description = auditDetailDescription, EventID = (int)jobID, EventType = "Job" }, transaction);
                return 1;
            }, dbTransaction);
        }

        /// <summary>
        /// The job as stored, after locking it (with its audit) when tobeLocked is set and no one
        /// else holds it; a job locked by another user comes back with that user's lock. Null
        /// when no such job is stored.
        /// </summary>
        public Job GetAndLockJobWithDetail(long jobID, bool tobeLocked, string lockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID)
        {
            return InTransaction(transaction =>
            {
                Job job = GetOne(jobID, transaction);
                if (job != null && tobeLocked && (string.IsNullOrEmpty(job.LockedBy) || job.LockedBy == lockedBy))
                {
                    LockJobWithAudit(jobID, lockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID, transaction);
                    job = GetOne(jobID, transaction);
                }
                return job;
            });
        }

        /// <summary>
        /// Reads &lt;JOB&gt;&lt;job&gt;&lt;JobID/&gt;&lt;PrebookSummaryOrder/&gt;&lt;/job&gt;...; values may be
        /// surrounded by whitespace, and a blank order clears it.
        /// </summary>
        public void UpdateJobPreBookOrder(string xml)
        {
            UpdateOrders(xml, "PrebookSummaryOrder", "UPDATE " + Table + " SET PrebookSummaryOrder = @order WHERE JobID = @jobID", null);
        }

        /// <summary>
        /// As UpdateJobPreBookOrder, with &lt;PrepOrder&gt;, for the listed jobs of the priority
        /// priorityID only: the prep order ranks jobs within one priority.
        /// </summary>
        public void UpdateJobPrepOrder(string xml, int priorityID)
        {
            UpdateOrders(xml, "PrepOrder", "UPDATE " + Table + " SET PrepOrder = @order WHERE JobID = @jobID AND PriorityID = @priorityID", priorityID);
        }

        private void UpdateOrders(string xml, string orderElement, string sql, int? priorityID)
        {
            var rows = XDocument.Parse(xml).Root.Elements().Select(job => new
            {
                jobID = long.Parse(job.Element("JobID").Value.Trim()),
                order = string.IsNullOrWhiteSpace((string)job.Element(orderElement)) ? (int?)null : int.Parse(job.Element(orderElement).Value.Trim()),
                priorityID
            }).ToList();
            InTransaction(transaction => rows.Sum(row => Execute(sql, row, transaction)));
        }

        /// <summary>
        /// Writes the job's location, client, client address, site, target and estimated days to
        /// finish (TFD, EFD), production list priority and date received.
        /// </summary>
        public void UpdateJobTFDEFD(long jobID, int locationID, int clientID, int? clientAddressID, int? siteID, int? targetDaysToFinish, int? estimatedDaysToFinish, int? productionListPriority, DateTime? dateReceived)
        {
            Execute("UPDATE " + Table + " SET LocationID = @locationID, ClientID = @clientID, ClientAddressID = @clientAddressID, SiteID = @siteID,"
                + " TargetDaysToFinish = @targetDaysToFinish, EstimatedDaysToFinish = @estimatedDaysToFinish, ProductionListPriority = @productionListPriority,"
                + " DateReceived = @dateReceived WHERE JobID = @jobID",
                new { jobID, locationID, clientID, clientAddressID, siteID, targetDaysToFinish, estimatedDaysToFinish, productionListPriority, dateReceived });
        }

        /// <summary>
        /// The ten jobs with the most samples, most first (ties by JobID). DashboardWidgetUser
        /// holds no settings beyond its key, so every widget user gets the same list.
        /// </summary>
        public List<Job> GetTopJobsWithMostSamples(long? dashboardWidgetUserID)
        {
            return Query<Job>("SELECT j.* FROM " + Table + " j JOIN Sample s ON s.JobID = j.JobID GROUP BY j.JobID ORDER BY COUNT(*) DESC, j.JobID LIMIT 10");
        }
    }
}
