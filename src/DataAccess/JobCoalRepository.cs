/*
 * Serves two tables from one class. The class is itself a Repository<Job> keyed by JobID, and it
 * owns a private Repository<JobCoal> keyed by JobMasterID, created in its constructor with the
 * same database name. Job reads, the ordered lookup by a JSON list of ids and the long job search
 * run through the inherited members. The second GetJobCoalSearch overload is the only path to
 * JobCoal rows, through the nested class's Find. The two overloads differ in parameter count, so
 * the number of arguments decides which table a call reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobCoalRepository : Repository<Job>
    {
        /// <summary>
        /// Built once in the constructor and never reassigned. It holds the JobCoal side, while
        /// this instance itself is the Job side.
        /// </summary>
        private readonly JobCoalRows coalRows;

        public JobCoalRepository(string databaseName) : base(databaseName, "JobID")
        {
            // The nested repository gets the same database name, so both tables are read from one
            // database.
            coalRows = new JobCoalRows(databaseName);
        }

        public List<Job> GetAllFromJob()
        {
            return GetAll();
        }

        public Job GetJobCoalByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // The optional transaction is passed to GetOne, so a caller can read a job inside its
            // own open transaction.
            return GetOne(jobID, dbTransaction);
        }

        /// <summary>
        /// The jobs of the ids in a JSON array, in the order of the ids.
        /// </summary>
        public List<Job> GetManyJobByJsonJobIDs(string jobIDs)
        {
            // JsonValues turns the JSON array text into the values given to GetManyInOrder under
            // the column name JobID. For example, "[3,1]" yields job 3 before job 1.
            return GetManyInOrder("JobID", JsonValues(jobIDs));
        }

        /// <summary>
        /// Only jobID names a column of Job; the other values and operators filter nothing.
        /// </summary>
        public List<Job> GetJobCoalSearch(bool? isPillarSample, bool? isLocalMining, long? jobID, long? customerJobID, int? jobRefNoOp, int? salesTeamIDOp, int? internalSalesRepIDOp, int? salesRepIDOp, int? siteIDOp, int? miningMethodIDOp, int? createdByOp, int? lastUpdatedByOp, int? whereLogCompletedByOp, int? statusOp, string issueReportAttatchmentPath, int? stageOp, int? holdReasonTypeIDOp, int? belongsToOp, int? recordIDOp, int? flagsOp, int? jobTemplateIDOp, int? jobCancelationReasonOp, int? siteIDJobReceivedOp, int? samplingMethodIDOp, int? locationOp, int? siteNameOp, int? siteCodeOp, int? mineOwnerOp, int? mineNameOp, int? mineCodeOp, int? projectNameOp, int? projectCodeOp, string customerJobNo, string status, string stage, string whereLogCompletedBy, string createdBy, string lastUpdatedBy, string belongsTo, string recordID, string location, string siteName, string siteCode, string mineOwner, string mineCode, DateTime? createdOn, DateTime? lastUpdatedOn, DateTime? cOCCreatedOn, DateTime? customerDueDate, DateTime? originallyDue, DateTime? masterDueDate, string mineName, string projectName, string projectCode, int? coCAttentionToIDOp, int? invoiceToIDOp, int? jobCategoryOp, string coalPositionInSeamType, short? businessLineID)
        {
            // Every parameter is forwarded under its own name, so Search gets the same set of keys
            // whichever values the caller leaves null.
            return Search(new { isPillarSample, isLocalMining, jobID, customerJobID, jobRefNoOp, salesTeamIDOp, internalSalesRepIDOp, salesRepIDOp, siteIDOp, miningMethodIDOp, createdByOp, lastUpdatedByOp, whereLogCompletedByOp, statusOp, issueReportAttatchmentPath, stageOp, holdReasonTypeIDOp, belongsToOp, recordIDOp, flagsOp, jobTemplateIDOp, jobCancelationReasonOp, siteIDJobReceivedOp, samplingMethodIDOp, locationOp, siteNameOp, siteCodeOp, mineOwnerOp, mineNameOp, mineCodeOp, projectNameOp, projectCodeOp, customerJobNo, status, stage, whereLogCompletedBy, createdBy, lastUpdatedBy, belongsTo, recordID, location, siteName, siteCode, mineOwner, mineCode, createdOn, lastUpdatedOn, cOCCreatedOn, customerDueDate, originallyDue, masterDueDate, mineName, projectName, projectCode, coCAttentionToIDOp, invoiceToIDOp, jobCategoryOp, coalPositionInSeamType, businessLineID });
        }

        /// <summary>
        /// Coal job masters (the JobCoal table). Only jobMasterID names a column of JobCoal; the
        /// other values filter nothing.
        /// </summary>
        public List<JobCoal> GetJobCoalSearch(object unused, long? jobMasterID, string certificate, int? sampID, int? compID, int? sampTypeID, string comment, int? year, int? month, string sampleRef)
        {
            // The call goes to Find on the owned JobCoalRows rather than the inherited Search, so
            // these filters are run against the JobCoal repository.
            return coalRows.Find(new { jobMasterID, certificate, sampID, compID, sampTypeID, comment, year, month, sampleRef });
        }

        /// <summary>
        /// Being nested and private, this JobCoal repository can be reached only through the outer
        /// class's coalRows field.
        /// </summary>
        private class JobCoalRows : Repository<JobCoal>
        {
            public JobCoalRows(string databaseName) : base(databaseName, "JobMasterID")
            {
            }

            public List<JobCoal> Find(object filters)
            {
                // The caller's filter object is passed on untouched, so its property names are the
                // ones built in GetJobCoalSearch.
                return Search(filters);
            }
        }
    }
}
