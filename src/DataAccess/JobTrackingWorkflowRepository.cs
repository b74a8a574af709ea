/*
 * Reads job tracking workflow rows and saves a job's workflow and detail rows together. The public
 * methods use the Repository base keyed on JobTrackingWorkflowID. A private nested repository,
 * built on the same database name, handles detail rows keyed on JobTrackingWorkflowDetailID. This
 * lets InsertJobTracking run both XML batches inside the single transaction that InTransaction
 * supplies.
 */
using System.Data.Common;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTrackingWorkflowRepository : Repository<JobTrackingWorkflow>
    {
        /// <summary>
        /// Created once in the constructor and reused by each InsertJobTracking call for the detail
        /// batch.
        /// </summary>
        private readonly DetailRepository details;

        public JobTrackingWorkflowRepository(string databaseName) : base(databaseName, "JobTrackingWorkflowID")
        {
            // It shares databaseName with this repository, so both batches address the same
            // database.
            details = new DetailRepository(databaseName);
        }

        public List<JobTrackingWorkflow> GetAllFromJobTrackingWorkflow()
        {
            return GetAll();
        }

        public JobTrackingWorkflow GetJobTrackingWorkflowByJobTrackingWorkflowID(int jobTrackingWorkflowID)
        {
            return GetOne(jobTrackingWorkflowID);
        }

        public List<JobTrackingWorkflow> GetJobTrackingWorkflowSearch(int? jobTrackingWorkflowID, long? currentJobTrackingWorkflowDetailID, bool? isValid, string belongsTo, string recordID, int? analysisLocationID, long? jobID, int? trackingProcessID, int? parentTrackingProcessID, string actionRequired)
        {
            return Search(new { jobTrackingWorkflowID, currentJobTrackingWorkflowDetailID, isValid, belongsTo, recordID, analysisLocationID, jobID, trackingProcessID, parentTrackingProcessID, actionRequired });
        }

        public List<JobTrackingWorkflow> ProcessManyJobTrackingWorkflowXML(string xml)
        {
            return ProcessXML(xml);
        }
    

        /// <summary>
        /// Saves, in one transaction, the workflow rows (XMLJobTrackingWorkflow) and the detail
        /// rows (XMLJobTrackingWorkflowDetail) of a job: a row without a key is inserted, any
        /// other is updated; a workflow row whose ActionRequired is "Delete" is deleted.
        /// </summary>
        public void InsertJobTracking(JobTrackingWorkflow jobTracking, DbTransaction dbTransaction = null)
        {
            // dbTransaction, when given, is handed to InTransaction. Both batches below use the
            // transaction the lambda receives.
            InTransaction(transaction =>
            {
                // Workflow rows are processed first, then detail rows, in the same transaction.
                // The lambda's result is the detail list.
                ProcessXML(jobTracking.XMLJobTrackingWorkflow, transaction);
                return details.Process(jobTracking.XMLJobTrackingWorkflowDetail, transaction);
            }, dbTransaction);
        }

        /// <summary>
        /// Private so detail rows are written only through InsertJobTracking. It exists to expose
        /// ProcessXML with an explicit transaction.
        /// </summary>
        private sealed class DetailRepository : Repository<JobTrackingWorkflowDetail>
        {
            public DetailRepository(string databaseName) : base(databaseName, "JobTrackingWorkflowDetailID")
            {
            }

            public List<JobTrackingWorkflowDetail> Process(string xml, DbTransaction dbTransaction)
            {
                return ProcessXML(xml, dbTransaction);
            }
        }
}
}
