using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientToAddress
    {
        public int ClientToAddressID { get; set; }
    }
}
