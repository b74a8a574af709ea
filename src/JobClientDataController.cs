using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The Data Controller for JobClient.  Implements the default constructor required for data controllers.
    /// </summary>
    public class JobClientDataController : IDALDataBigIntController<JobClient>
    {
        /// <summary>
        /// Define the repository that will be used to fetch data.
        /// </summary>
        private static DataAccess.JobClientRepository repository;

        /// <summary>
        /// One shared repository is created per AppDomain the first time the type is used.
        /// </summary>
        static JobClientDataController()
        {
            // Instantiate repository to get data.
            repository = new DataAccess.JobClientRepository("Oblavan");
        }

        /// <summary>
        /// Not supported; always returns null.
        /// </summary>
        /// <param name="iD">The job ID.</param>
        /// <returns>Always null.</returns>
        [Obsolete("Use GetOne(System.Int64 iD, int clientID) instead")]
        public JobClient GetOne(long iD)
        {
           // The single-key lookup always returns null, because a job client needs both a job ID
           // and a client ID.
           return null;
        }

        public JobClient GetOne(long iD, int clientID)
        {
           // The job ID and client ID together are used to find a single record.
           return repository.GetJobClientByJobIDAndClientID( iD,  clientID);
        }

        /// <summary>
        /// When dbTransaction is null the call takes no caller transaction. When it is supplied,
        /// the read takes part in the caller's transaction.
        /// </summary>
        public List<JobClient> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return repository.GetJobClientsByJobID(jobID, dbTransaction);
        }

        public List<JobClient> GetJobClientByBelongsToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            return repository.GetJobClientByBelongsToAndRecordID(belongsTo, recordID, dbTransaction);
        }

        /// <summary>
        /// Not supported; always returns an empty list.
        /// </summary>
        /// <param name="iD">List of primary keys.</param>
        /// <returns>An empty list.</returns>
        [Obsolete]
        public List<JobClient> GetMany(List<long> iD)
        {
            // This always returns an empty list, whatever IDs are passed, including null.
            return new List<JobClient>();
        }

        /// <summary>
        /// Retrieve all JobClient objects.   The get has been set up to NOT take any parameters.  This will return a list of
        /// all JobClient objects in the database.   
        /// </summary>
        /// <returns>The list of object instances that exist in the data store.</returns>
        public List<JobClient> GetAll()
        {
            return repository.GetAllFromJobClient();
        }

        /// <summary>
        /// Insert the supplied instance into the data store.
        /// </summary>
        /// <param name="domainObject">The JobClient instance that contains the data that needs to be added to the data store.</param>
        /// <returns>A reference to the supplied instance.</returns>
        public JobClient InsertOne(JobClient domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Insert the supplied instances into the data store.
        /// </summary>
        /// <param name="domainObject">The list of JobClient instances that contains the data that needs to be added to the data store.</param>
        /// <returns>A list of the inserted JobClient objects.</returns>
        public List<JobClient> InsertMany(List<JobClient> domainObject)
        {
            List<JobClient> values = new List<JobClient>();

            // There is no transaction here, so a failure leaves the earlier clients already added.
            foreach (JobClient anJobClient in domainObject)
            {
                repository.Add(anJobClient);
                values.Add(anJobClient);
            }

            return values;
        }

        /// <summary>
        /// Every Add shares the caller's transaction, so committing or rolling back remains the
        /// caller's responsibility.
        /// </summary>
        public List<JobClient> InsertMany(List<JobClient> domainObject, DbTransaction dbTransaction)
        {
            List<JobClient> values = new List<JobClient>();

            foreach (JobClient anJobClient in domainObject)
            {
                repository.Add(anJobClient, dbTransaction);
                values.Add(anJobClient);
            }

            return values;
        }
        /// <summary>
        /// Update the supplied instance in the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the JobClient that needs to be saved.</param>
        public void UpdateOne(JobClient domainObject)
        {
            // Update the persistence source.
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update the supplied instances in the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the JobClients that need to be saved.</param>
        public void UpdateMany(List<JobClient> domainObject)
        {
            foreach (JobClient anJobClient in domainObject)
            {
                repository.Save(anJobClient);
            }
        }

        /// <summary>
        /// Delete the supplied object from the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the JobClient instance that contains the details that must be removed from the data store.</param>
        public void DeleteOne(JobClient domainObject)
        {
            // Delete the job client from the data store.
            repository.Remove(domainObject);
        }

        /// <summary>
        /// Delete the supplied objects from the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the JobClient instances that contain the details that must be removed from the data store.</param>
        public void DeleteMany(List<JobClient> domainObject)
        {
            foreach (JobClient anJobClient in domainObject)
            {
                // Delete the job client from the data store.
                repository.Remove(anJobClient);
            }
        }

        /// <summary>
        /// Removes every client of the job through the repository, optionally inside the caller's
        /// transaction.
        /// </summary>
        public void DeleteByJobID(long jobID, DbTransaction dbTransaction = null)
        {    
            repository.RemoveByJobID(jobID, dbTransaction);
        }

        /// <summary>
        /// Process Many JobClient 
        /// </summary>
        /// <param name="items">The JobClient instances to process.</param>
        /// <returns>The processed JobClient objects.</returns>
        public List<JobClient> ProcessManyJobClientXML(List<JobClient> items, DbTransaction dbTransaction = null)
        {
            StringBuilder processString = new StringBuilder("<JobClients>");
            foreach (JobClient item in items)
            {
                processString.AppendLine("<JobClient>");
                // Null nullable fields become empty elements so that each node keeps the same
                // shape.
                if (item.JobID == null)
                    processString.AppendLine("<JobID></JobID>");
                else
                    processString.AppendLine("<JobID>" + item.JobID.Value.ToString() + "</JobID>");
                processString.AppendLine("<ClientID>" + item.ClientID.ToString() + "</ClientID>");
                processString.AppendLine("<ReportedClientName>" + Global.ReplaceSepciaCharacterXML(item.ReportedClientName) + "</ReportedClientName>");
                if (item.Flags == null)
                    processString.AppendLine("<Flags></Flags>");
                else
                    processString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                if (item.CreatedOn == null)
                    processString.AppendLine("<CreatedOn></CreatedOn>");
                else
                    processString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                processString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                processString.AppendLine("<ClientRefNo>" + Global.ReplaceSepciaCharacterXML(item.ClientRefNo) + "</ClientRefNo>");
                processString.AppendLine("<ReportedTitle>" + Global.ReplaceSepciaCharacterXML(item.ReportedTitle) + "</ReportedTitle>");
                processString.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                processString.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                // SourceSystemClientID is the only element that is left out entirely when null or
                // empty, instead of being written as an empty tag.
                if (!string.IsNullOrEmpty(item.SourceSystemClientID))
                    processString.AppendLine("<SourceSystemClientID>" + Global.ReplaceSepciaCharacterXML(item.SourceSystemClientID) + "</SourceSystemClientID>");
                if (item.AddressID == null)
                    processString.AppendLine("<AddressID></AddressID>");
                else
                    processString.AppendLine("<AddressID>" + item.AddressID.Value.ToString() + "</AddressID>");
                // A non-empty ActionRequired value is written through
                // ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    processString.AppendLine("<ActionRequired></ActionRequired>");
                else
                    processString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                processString.AppendLine("</JobClient>");
            }
            processString.AppendLine("</JobClients>");
            // The call returns the list produced by the repository from the XML, not the instances
            // that were passed in.
            return repository.ProcessManyJobClientXML(processString.ToString(), dbTransaction);
        }

        /// <summary>
        /// Positions are fixed. The caller must supply at least 10 ints, 7 strings, 1 big int and 1
        /// date, or indexing throws.
        /// </summary>
        public List<JobClient> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            int? iClientID = domainObject.SearchInts[0];
            int? iJobIDOp = domainObject.SearchInts[1];
            int? iReportedClientNameOp = domainObject.SearchInts[2];
            int? iFlagsOp = domainObject.SearchInts[3];
            int? iClientRefNoOp = domainObject.SearchInts[4];
            int? iReportedTitleOp = domainObject.SearchInts[5];
            int? iBelongsToOp = domainObject.SearchInts[6];
            int? iSourceSystemClientIDOp = domainObject.SearchInts[7];
            int? iRecordIDOp = domainObject.SearchInts[8];
            int? iAddressIDOp = domainObject.SearchInts[9];
            string sReportedClientName = domainObject.SearchStrings[0];
            string sClientRefNo = domainObject.SearchStrings[1];
            string sReportedTitle = domainObject.SearchStrings[2];
            string sBelongsTo = domainObject.SearchStrings[3];
            string sSourceSystemClientID = domainObject.SearchStrings[4];
            string sRecordID = domainObject.SearchStrings[5];
            string sActionRequired = domainObject.SearchStrings[6];
            long? lJobID = domainObject.SearchBigInts[0];
            DateTime? dCreatedOn = domainObject.SearchDates[0];
            // Arguments are positional and must match GetJobClientSearch. String criteria are each
            // paired with an operator through SearchHelper.StringOp.
            return repository.GetJobClientSearch(lJobID, iClientID, SearchHelper.StringOp(iReportedClientNameOp, sReportedClientName), iJobIDOp, dCreatedOn, SearchHelper.StringOp(iFlagsOp, sClientRefNo), SearchHelper.StringOp(iClientRefNoOp, sReportedTitle), SearchHelper.StringOp(iReportedTitleOp, sBelongsTo), SearchHelper.StringOp(iBelongsToOp, sSourceSystemClientID), SearchHelper.StringOp(iSourceSystemClientIDOp, sRecordID), iRecordIDOp, iAddressIDOp, sActionRequired);
        }
    }
}
