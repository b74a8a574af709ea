/*
 * Reads, searches and batch-processes JobCharge rows through the inherited Repository<JobCharge>,
 * keyed by JobChargeID. Every method returns the base result unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobChargeRepository : Repository<JobCharge>
    {
        public JobChargeRepository(string databaseName) : base(databaseName, "JobChargeID")
        {
        }

        public List<JobCharge> GetAllFromJobCharge()
        {
            return GetAll();
        }

        public JobCharge GetJobChargeByJobChargeID(int jobChargeID)
        {
            return GetOne(jobChargeID);
        }

        /// <summary>
        /// invoiceLineNoRef, dateCreatedFrom, dateCreatedTo, stagedCostID name no column of JobCharge, so they filter nothing.
        /// </summary>
        public List<JobCharge> GetJobChargeSearch(int? jobChargeID, long? invoiceLineNoRef, int? jobID, int? costItemID, int? locationId, int? invoiceID, string actionRequired, string belongsTo, string createdBy, DateTime? dateCreatedFrom, string description, DateTime? dateCreatedTo, string lastUpdatedBy, int? stagedCostID, int? invoiceGroupID, string recordID)
        {
            // jobChargeID, jobID, costItemID, locationId, invoiceID, actionRequired, belongsTo,
            // createdBy, description, lastUpdatedBy, invoiceGroupID and recordID are the twelve
            // values left out of the list above. Here recordID is a string.
            return Search(new { jobChargeID, invoiceLineNoRef, jobID, costItemID, locationId, invoiceID, actionRequired, belongsTo, createdBy, dateCreatedFrom, description, dateCreatedTo, lastUpdatedBy, stagedCostID, invoiceGroupID, recordID });
        }

        public List<JobCharge> ProcessManyJobChargeXML(string xml)
        {
            // The XML text goes to ProcessXML untouched, and its returned list is passed back.
            return ProcessXML(xml);
        }
    }
}
