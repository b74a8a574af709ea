/*
 * Reads and searches ClientConsolidationReq rows through the generic Repository base, keyed on
 * ClientConsolidationReqID; System is imported for the DateTime arguments of the search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientConsolidationReqRepository : Repository<ClientConsolidationReq>
    {
        public ClientConsolidationReqRepository(string databaseName) : base(databaseName, "ClientConsolidationReqID")
        {
        }

        public List<ClientConsolidationReq> GetAllFromClientConsolidationReq()
        {
            return GetAll();
        }

        public ClientConsolidationReq GetClientConsolidationReqByClientConsolidationReqID(int clientConsolidationReqID)
        {
            return GetOne(clientConsolidationReqID);
        }

        /// <summary>
        /// divisionID, processStatusID, subClientValue, jobValue, reportNoValue, startDate, poValue, endDate, reportCreatedByValue, pageNo, recordsPerPage, processedByValue name no column of ClientConsolidationReq, so they filter nothing.
        /// </summary>
        public List<ClientConsolidationReq> GetClientConsolidationReqSearch(int? divisionID, int? processStatusID, string subClientValue, string jobValue, string reportNoValue, DateTime? startDate, string poValue, DateTime? endDate, string reportCreatedByValue, int? pageNo, int? recordsPerPage, string processedByValue)
        {
            // startDate and endDate go to Search as two separate properties, not as one range,
            // alongside the text, status and paging arguments under their own names.
            return Search(new { divisionID, processStatusID, subClientValue, jobValue, reportNoValue, startDate, poValue, endDate, reportCreatedByValue, pageNo, recordsPerPage, processedByValue });
        }
    }
}
