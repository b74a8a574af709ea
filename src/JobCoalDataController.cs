using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The Data Controller for Job.  Implements the default constructor required for data controllers.
    /// </summary>
    public class JobCoalDataController : IDALDataBigIntController<Job>
    {
        /// <summary>
        /// Define the repository that will be used to fetch data.
        /// </summary>
        private static DataAccess.JobCoalRepository repository;

        /// <summary>
        /// A single repository is created once per AppDomain and shared by all instances.
        /// </summary>
        static JobCoalDataController()
        {
            // Instantiate repository to get data.
            repository = new DataAccess.JobCoalRepository("Oblavan");
        }

        /// <summary>
        /// Delete the supplied objects from the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the Job instances that contain the details that must be removed from the data store.</param>
        public void DeleteMany(List<Job> domainObject)
        {
            // Deletion goes by JobID only. Each call is separate, so an exception stops the loop
            // after earlier jobs are already removed.
            foreach (Job anJob in domainObject)
            {
                // Delete the job from the data store.
                repository.Remove(anJob.JobID);
            }
        }

        /// <summary>
        /// Delete the supplied object from the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the Job instance that contains the details that must be removed from the data store.</param>
        public void DeleteOne(Job domainObject)
        {
            // Delete the job from the data store.
            repository.Remove(domainObject.JobID);
        }

        /// <summary>
        /// Retrieve all Job objects.   The get has been set up to NOT take any parameters.  This will return a list of
        /// all Job objects in the database.   
        /// </summary>
        /// <returns>The list of object instances that exist in the data store.</returns>
        public List<Job> GetAll()
        {
            return repository.GetAllFromJob();
        }

        /// <summary>
        /// Retrieve many Job objects.
        /// </summary>
        /// <param name="iD">List of primary keys to use for retreival.</param>
        /// <returns>The list of object instances that represent the supplied parameters.</returns>
        public List<Job> GetMany(List<long> iD)
        {
            // A null or empty list returns an empty list without a database call.
            if (iD == null || iD.Count == 0)
            {
                return new List<Job>();
            }
            // The IDs are sent as a JSON number array. For example, IDs 12 and 34 become [12,34].
            // Duplicates are passed through as they are.
            var wrapper = string.Format("[{0}]", String.Join(",", iD));
            return repository.GetManyJobByJsonJobIDs(wrapper);
        }

        /// <summary>
        /// Retrieve a single Job by it's ID.
        /// </summary>
        /// <param name="iD">The primary key to use for retreival.</param>
        /// <returns>The object instance that represents the supplied ID.</returns>
        public Job GetOne(long iD)
        {
            // Null is passed for the second argument of GetJobCoalByJobID.
            return repository.GetJobCoalByJobID(iD, null);
        }

        /// <summary>
        /// Insert the supplied instances into the data store.
        /// </summary>
        /// <param name="domainObject">The list of Job instances that contains the data that needs to be added to the data store.</param>
        /// <returns>A list of the inserted Job objects.</returns>
        public List<Job> InsertMany(List<Job> domainObject)
        {
            List<Job> values = new List<Job>();

            // Each job is added separately with no transaction, so a mid-list failure keeps the
            // jobs added before it.
            foreach (Job anJob in domainObject)
            {
                repository.Add(anJob);
                values.Add(anJob);
            }

            return values;
        }

        /// <summary>
        /// Insert the supplied instance into the data store.
        /// </summary>
        /// <param name="domainObject">The Job instance that contains the data that needs to be added to the data store.</param>
        /// <returns>A reference to the supplied instance.</returns>
        public Job InsertOne(Job domainObject)
        {
            // This delegates with a null transaction, so both overloads share one insert path.
            return InsertOne(domainObject, null);
        }

        /// <summary>
        /// When dbTransaction is supplied the insert joins it, and commit or rollback is left to
        /// the caller.
        /// </summary>
        public Job InsertOne(Job domainObject, DbTransaction dbTransaction)
        {
            repository.Add(domainObject, dbTransaction);

            return domainObject;
        }

        public List<Job> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
           // Boxed slots must be null or the exact nullable type, or the cast throws
           // InvalidCastException.
           bool? bIsPillarSample = (bool?)domainObject.SearchObjects[0];
            bool? bIsLocalMining = (bool?)domainObject.SearchObjects[1];
            long? lJobID = domainObject.SearchBigInts[0];
            long? lCustomerJobID = domainObject.SearchBigInts[1];
            int? iJobRefNoOp = domainObject.SearchInts[0];
            int? iSalesTeamIDOp = domainObject.SearchInts[1];
            int? iInternalSalesRepIDOp = domainObject.SearchInts[2];
            int? iSalesRepIDOp = domainObject.SearchInts[3];
            int? iSiteIDOp = domainObject.SearchInts[4];
            int? iMiningMethodIDOp = domainObject.SearchInts[5];
            int? iCreatedByOp = domainObject.SearchInts[6];
            int? iLastUpdatedByOp = domainObject.SearchInts[7];
            int? iWhereLogCompletedByOp = domainObject.SearchInts[8];
            int? iStatusOp = domainObject.SearchInts[9];
            int? iStageOp = domainObject.SearchInts[10];
            int? iHoldReasonTypeIDOp = domainObject.SearchInts[11];
            int? iBelongsToOp = domainObject.SearchInts[12];
            int? iRecordIDOp = domainObject.SearchInts[13];
            int? iFlagsOp = domainObject.SearchInts[14];
            int? iJobTemplateIDOp = domainObject.SearchInts[15];
            int? iJobCancelationReasonOp = domainObject.SearchInts[16];
            int? iSiteIDJobReceivedOp = domainObject.SearchInts[17];
            int? iSamplingMethodIDOp = domainObject.SearchInts[18];
            int? iLocationOp = domainObject.SearchInts[19];
            int? iSiteNameOp = domainObject.SearchInts[20];
            int? iSiteCodeOp = domainObject.SearchInts[21];
            int? iMineOwnerOp = domainObject.SearchInts[22];
            int? iMineNameOp = domainObject.SearchInts[23];
            int? iMineCodeOp = domainObject.SearchInts[24];
            int? iProjectNameOp = domainObject.SearchInts[25];
            int? iProjectCodeOp = domainObject.SearchInts[26];
            int? iModifyingColumns = domainObject.SearchInts[27];
            int? iCoalPositionInSeamTypeIDOp = domainObject.SearchInts[28];
            int? iJobReportIssueReasonIDOp = domainObject.SearchInts[29];
            int? iIssueReportReasonTypeIDOp = domainObject.SearchInts[30];
            int? iSiteIDJobReceivedRegionIDOp = domainObject.SearchInts[31];
            int? iSiteIDJobReceivedCountryIDOp = domainObject.SearchInts[32];
            int? iLocationRegionIDOp = domainObject.SearchInts[33];
            int? iLocationCountryIDOp = domainObject.SearchInts[34];
            int? iSiteRegionIDOp = domainObject.SearchInts[35];
            int? iSiteCountryIDOp = domainObject.SearchInts[36];
            int? iSiteRequiresUpdateOp = domainObject.SearchInts[37];
            int? iJobCategoryIDOp = domainObject.SearchInts[38];
            // SearchInts must hold at least 46 entries, because index 45 is read.
            int? iReportToIDOp = domainObject.SearchInts[40];
            int? iCoCAttentionToIDOp = domainObject.SearchInts[41];
            int? iInvoiceToIDOp = domainObject.SearchInts[42];
            int? iJobCategoryOp = domainObject.SearchInts[43];
            int? iTagsOp = domainObject.SearchInts[44];
            // The explicit short conversion of an int outside the short range does not throw in
            // the default unchecked context. It keeps only the low 16 bits, so for example 40000
            // becomes -25536.
            short? sBusinessLineID = (short?)domainObject.SearchInts[45];
            string sCustomerJobNo = domainObject.SearchStrings[0];
            string sStatus = domainObject.SearchStrings[1];
            string sStage = domainObject.SearchStrings[2];
            string sWhereLogCompletedBy = domainObject.SearchStrings[3];
            string sCreatedBy = domainObject.SearchStrings[4];
            string sLastUpdatedBy = domainObject.SearchStrings[5];
            string sBelongsTo = domainObject.SearchStrings[6];
            string sRecordID = domainObject.SearchStrings[7];
            string sLocation = domainObject.SearchStrings[8];
            string sSiteName = domainObject.SearchStrings[9];
            string sSiteCode = domainObject.SearchStrings[10];
            string sMineOwner = domainObject.SearchStrings[11];
            string sMineName = domainObject.SearchStrings[12];
            string sMineCode = domainObject.SearchStrings[13];
            string sProjectName = domainObject.SearchStrings[14];
            string sProjectCode = domainObject.SearchStrings[15];
            string sCoalPositionInSeamType = domainObject.SearchStrings[16];
            // Only slot 17 is optional. When fewer than 18 strings are supplied, an empty string
            // is passed instead.
            var sIssueReportAttatchmentPath = string.Empty; // we need this to avoid exception because we dont know if job page sending the search parameter which include this attribute
            if (domainObject.SearchStrings.Length >= 18)
                sIssueReportAttatchmentPath = domainObject.SearchStrings[17];
            // SearchDates must hold at least 6 entries.
            DateTime? dCreatedOn = domainObject.SearchDates[0];
            DateTime? dLastUpdatedOn = domainObject.SearchDates[1];
            DateTime? dCOCCreatedOn = domainObject.SearchDates[2];
            DateTime? dCustomerDueDate = domainObject.SearchDates[3];
            DateTime? dOriginallyDue = domainObject.SearchDates[4];
            DateTime? dMasterDueDate = domainObject.SearchDates[5];
            int? iIsProductionDeclassify = domainObject.SearchInts[39];

            // All arguments are positional and must line up with GetJobCoalSearch.
            return repository.GetJobCoalSearch(bIsPillarSample, bIsLocalMining, lJobID, lCustomerJobID, iJobRefNoOp, iSalesTeamIDOp, iInternalSalesRepIDOp, iSalesRepIDOp, iSiteIDOp, iMiningMethodIDOp, iCreatedByOp, iLastUpdatedByOp, iWhereLogCompletedByOp, iStatusOp, sIssueReportAttatchmentPath, iStageOp, iHoldReasonTypeIDOp, iBelongsToOp, iRecordIDOp, iFlagsOp, iJobTemplateIDOp, iJobCancelationReasonOp, iSiteIDJobReceivedOp, iSamplingMethodIDOp, iLocationOp, iSiteNameOp, iSiteCodeOp, iMineOwnerOp, iMineNameOp, iMineCodeOp, iProjectNameOp, iProjectCodeOp, SearchHelper.StringOp(iModifyingColumns, sCustomerJobNo), SearchHelper.StringOp(iCoalPositionInSeamTypeIDOp, sStatus), SearchHelper.StringOp(iJobReportIssueReasonIDOp, sStage), SearchHelper.StringOp(iIssueReportReasonTypeIDOp, sWhereLogCompletedBy), SearchHelper.StringOp(iSiteIDJobReceivedRegionIDOp, sCreatedBy), SearchHelper.StringOp(iSiteIDJobReceivedCountryIDOp, sLastUpdatedBy), SearchHelper.StringOp(iLocationRegionIDOp, sBelongsTo), SearchHelper.StringOp(iLocationCountryIDOp, sRecordID), SearchHelper.StringOp(iSiteRegionIDOp, sLocation), SearchHelper.StringOp(iSiteCountryIDOp, sSiteName), SearchHelper.StringOp(iSiteRequiresUpdateOp, sSiteCode), SearchHelper.StringOp(iJobCategoryIDOp, sMineOwner), SearchHelper.StringOp(iIsProductionDeclassify, sMineCode), dCreatedOn, dLastUpdatedOn, dCOCCreatedOn, dCustomerDueDate, dOriginallyDue, dMasterDueDate, sMineName, SearchHelper.StringOp(iReportToIDOp, sProjectName), sProjectCode, iCoCAttentionToIDOp, iInvoiceToIDOp, iJobCategoryOp, SearchHelper.StringOp(iTagsOp, sCoalPositionInSeamType), sBusinessLineID);
        }

        /// <summary>
        /// Update the supplied instances in the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the Jobs that need to be saved.</param>
        public void UpdateMany(List<Job> domainObject)
        {
            // Each job is saved separately. An exception stops the loop and leaves earlier jobs
            // saved.
            foreach (Job anJob in domainObject)
            {
                repository.Save(anJob);
            }
        }

        /// <summary>
        /// Update the supplied instance in the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the Job that needs to be saved.</param>
        public void UpdateOne(Job domainObject)
        {
            // This delegates with a null transaction, so both overloads share the same save path.
            UpdateOne(domainObject, null);
            // Update the persistence source.
        }

        public void UpdateOne(Job domainObject, DbTransaction dbTransaction)
        {
            // The save joins the caller's transaction when one is supplied.
            repository.Save(domainObject, dbTransaction);
            // Update the persistence source.
        }
    }
}
