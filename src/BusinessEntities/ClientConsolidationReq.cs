/*
 * Holds just ClientConsolidationReqID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientConsolidationReq
    {
        public int ClientConsolidationReqID { get; set; }
    }
}
