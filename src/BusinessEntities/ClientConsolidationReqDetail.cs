/*
 * Holds just ClientConsolidationReqDetailID, an int that reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientConsolidationReqDetail
    {
        public int ClientConsolidationReqDetailID { get; set; }
    }
}
