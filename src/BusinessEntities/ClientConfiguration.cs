/*
 * Carries only ClientConfigurationID, an int that is 0 until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientConfiguration
    {
        public int ClientConfigurationID { get; set; }
    }
}
