/*
 * Pairs a ClientContactID with an AddressID, both of them required ints.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientContactToAddress
    {
        public int AddressID { get; set; }
        public int ClientContactID { get; set; }
    }
}
