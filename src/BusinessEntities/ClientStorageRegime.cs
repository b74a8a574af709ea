/*
 * Holds its own int key and a ClientStorageConfigurationID that may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientStorageRegime
    {
        public int? ClientStorageConfigurationID { get; set; }
        public int ClientStorageRegimeID { get; set; }
    }
}
