/*
 * Holds its own int key and an optional ClientID, which is null when unset.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientToAddress
    {
        public int? ClientID { get; set; }
        public int ClientToAddressID { get; set; }
    }
}
