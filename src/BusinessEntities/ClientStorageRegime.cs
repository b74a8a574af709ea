using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientStorageRegime
    {
        public int ClientStorageRegimeID { get; set; }
    }
}
