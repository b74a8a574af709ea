/*
 * Carries only BuyerID, a non-nullable int that is 0 until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Buyer
    {
        public int BuyerID { get; set; }
    }
}
