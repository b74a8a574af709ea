/*
 * Reads and deletes JobClient rows, which the base is told to key by JobID and ClientID together.
 * Lookups by the pair, by job, or by BelongsTo and RecordID, and removals by the pair or by job,
 * each build an anonymous object of named values. That object goes to an inherited Where method.
 * Most methods take an optional DbTransaction and pass it on unchanged, so a caller can run
 * several of them inside one transaction it owns.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A job client is keyed by JobID and ClientID together.
    /// </summary>
    public class JobClientRepository : Repository<JobClient>
    {
        /// <summary>
        /// Two key column names are given, in the order JobID and then ClientID.
        /// </summary>
        public JobClientRepository(string databaseName) : base(databaseName, "JobID", "ClientID")
        {
        }

        public List<JobClient> GetAllFromJobClient()
        {
            return GetAll();
        }

        public JobClient GetJobClientByJobIDAndClientID(long jobID, int clientID)
        {
            // Both key parts go in one filter object, named to match the two key names given to
            // the base constructor. No transaction is passed here.
            return GetOneWhere(new { JobID = jobID, ClientID = clientID });
        }

        public List<JobClient> GetJobClientsByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // The transaction argument defaults to null and is forwarded unchanged.
            return GetManyWhere(new { JobID = jobID }, dbTransaction);
        }

        public List<JobClient> GetJobClientByBelongsToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { BelongsTo = belongsTo, RecordID = recordID }, dbTransaction);
        }

        public void Remove(JobClient jobClient, DbTransaction dbTransaction = null)
        {
            // The anonymous members take the names JobID and ClientID from the properties read. A
            // null jobClient throws NullReferenceException before RemoveWhere is reached.
            RemoveWhere(new { jobClient.JobID, jobClient.ClientID }, dbTransaction);
        }

        public void RemoveByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // The filter holds JobID alone, whereas Remove also gives ClientID.
            RemoveWhere(new { JobID = jobID }, dbTransaction);
        }

        public List<JobClient> ProcessManyJobClientXML(string xml, DbTransaction dbTransaction = null)
        {
            // The transaction is forwarded, so a batch can be part of the caller's open
            // transaction.
            return ProcessXML(xml, dbTransaction);
        }

        public List<JobClient> GetJobClientSearch(long? jobID, int? clientID, string reportedClientName, int? jobIDOp, DateTime? createdOn, string clientRefNo, string reportedTitle, string belongsTo, string sourceSystemClientID, string recordID, int? recordIDOp, int? addressIDOp, string actionRequired)
        {
            return Search(new { jobID, clientID, reportedClientName, jobIDOp, createdOn, clientRefNo, reportedTitle, belongsTo, sourceSystemClientID, recordID, recordIDOp, addressIDOp, actionRequired });
        }
    }
}
