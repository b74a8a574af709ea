/*
 * Carries only ClientContactTypeID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientContactType
    {
        public int ClientContactTypeID { get; set; }
    }
}
