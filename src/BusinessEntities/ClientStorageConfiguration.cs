/*
 * Carries only ClientStorageConfigurationID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientStorageConfiguration
    {
        public int ClientStorageConfigurationID { get; set; }
    }
}
