/*
 * Reads and searches ClientExportFormat rows through the generic Repository base, keyed on
 * ClientExportFormatID, each method forwarding one call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientExportFormatRepository : Repository<ClientExportFormat>
    {
        public ClientExportFormatRepository(string databaseName) : base(databaseName, "ClientExportFormatID")
        {
        }

        public List<ClientExportFormat> GetAllFromClientExportFormat()
        {
            return GetAll();
        }

        public ClientExportFormat GetClientExportFormatByClientExportFormatID(int clientExportFormatID)
        {
            return GetOne(clientExportFormatID);
        }

        /// <summary>
        /// clientID, fileAccessTypeID, maximumRetryNumber, exportFormatName, active, sampleExportFormatID, serviceIntervalSeconds, fileAccessTypeName name no column of ClientExportFormat, so they filter nothing.
        /// </summary>
        public List<ClientExportFormat> GetClientExportFormatSearch(int? clientID, int? clientExportFormatID, int? fileAccessTypeID, int? maximumRetryNumber, string exportFormatName, bool? active, int? sampleExportFormatID, int? serviceIntervalSeconds, string fileAccessTypeName)
        {
            // All nine arguments go to Search under their own parameter names,
            // clientExportFormatID among them.
            return Search(new { clientID, clientExportFormatID, fileAccessTypeID, maximumRetryNumber, exportFormatName, active, sampleExportFormatID, serviceIntervalSeconds, fileAccessTypeName });
        }
    }
}
