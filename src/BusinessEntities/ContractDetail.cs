/*
 * Holds just ContractDetailID, an int that reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContractDetail
    {
        public int ContractDetailID { get; set; }
    }
}
