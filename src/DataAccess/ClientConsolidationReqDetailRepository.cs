/*
 * Reads and searches ClientConsolidationReqDetail rows through the generic Repository base, keyed
 * on ClientConsolidationReqDetailID, each method forwarding one call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientConsolidationReqDetailRepository : Repository<ClientConsolidationReqDetail>
    {
        public ClientConsolidationReqDetailRepository(string databaseName) : base(databaseName, "ClientConsolidationReqDetailID")
        {
        }

        public List<ClientConsolidationReqDetail> GetAllFromClientConsolidationReqDetail()
        {
            return GetAll();
        }

        public ClientConsolidationReqDetail GetClientConsolidationReqDetailByClientConsolidationReqDetailID(int clientConsolidationReqDetailID)
        {
            return GetOne(clientConsolidationReqDetailID);
        }

        /// <summary>
        /// clientConsolidationReqID, jobID, jobSetItemID, pageNo, recordsPerPage, sortList name no column of ClientConsolidationReqDetail, so they filter nothing.
        /// </summary>
        public List<ClientConsolidationReqDetail> GetClientConsolidationReqDetailSearch(int? clientConsolidationReqID, int? jobID, int? jobSetItemID, int? pageNo, int? recordsPerPage, string sortList)
        {
            // All six arguments keep their own names in the anonymous object handed to Search.
            return Search(new { clientConsolidationReqID, jobID, jobSetItemID, pageNo, recordsPerPage, sortList });
        }
    }
}
