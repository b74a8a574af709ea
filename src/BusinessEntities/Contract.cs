/*
 * Carries only ContractID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Contract
    {
        public int ContractID { get; set; }
    }
}
