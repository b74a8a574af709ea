/*
 * Reads and searches ClientFTPExportConfiguration rows through the generic Repository base, keyed
 * on ClientFTPExportConfigurationID, each method forwarding one call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientFTPExportConfigurationRepository : Repository<ClientFTPExportConfiguration>
    {
        public ClientFTPExportConfigurationRepository(string databaseName) : base(databaseName, "ClientFTPExportConfigurationID")
        {
        }

        public List<ClientFTPExportConfiguration> GetAllFromClientFTPExportConfiguration()
        {
            return GetAll();
        }

        public ClientFTPExportConfiguration GetClientFTPExportConfigurationByClientFTPExportConfigurationID(int clientFTPExportConfigurationID)
        {
            return GetOne(clientFTPExportConfigurationID);
        }

        /// <summary>
        /// clientExportFormatID, ftpExportSettingConfigurationID, ftpExportSettingConfigurationName, active, remotePathID, sshFingerPrintID, logonAccountCode name no column of ClientFTPExportConfiguration, so they filter nothing.
        /// </summary>
        public List<ClientFTPExportConfiguration> GetClientFTPExportConfigurationSearch(int? clientExportFormatID, int? clientFTPExportConfigurationID, int? ftpExportSettingConfigurationID, string ftpExportSettingConfigurationName, bool? active, int? remotePathID, int? sshFingerPrintID, string logonAccountCode)
        {
            // All eight arguments go to Search under their own parameter names;
            // clientFTPExportConfigurationID is the one the summary above does not list.
            return Search(new { clientExportFormatID, clientFTPExportConfigurationID, ftpExportSettingConfigurationID, ftpExportSettingConfigurationName, active, remotePathID, sshFingerPrintID, logonAccountCode });
        }
    }
}
