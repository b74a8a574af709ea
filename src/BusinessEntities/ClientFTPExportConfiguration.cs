/*
 * Holds just ClientFTPExportConfigurationID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientFTPExportConfiguration
    {
        public int ClientFTPExportConfigurationID { get; set; }
    }
}
