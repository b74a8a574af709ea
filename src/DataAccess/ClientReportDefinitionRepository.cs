/*
 * Reads and searches ClientReportDefinition rows through the generic Repository base, keyed on
 * ClientReportDefinitionID, each method forwarding one call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientReportDefinitionRepository : Repository<ClientReportDefinition>
    {
        public ClientReportDefinitionRepository(string databaseName) : base(databaseName, "ClientReportDefinitionID")
        {
        }

        public List<ClientReportDefinition> GetAllFromClientReportDefinition()
        {
            return GetAll();
        }

        public ClientReportDefinition GetClientReportDefinitionByClientReportDefinitionID(int clientReportDefinitionID)
        {
            return GetOne(clientReportDefinitionID);
        }

        /// <summary>
        /// clientID, reportDefinitionID, reportFormatID, active, reportOutputID, reportPageSizeID, name name no column of ClientReportDefinition, so they filter nothing.
        /// </summary>
        public List<ClientReportDefinition> GetClientReportDefinitionSearch(int? clientID, int? clientReportDefinitionID, int? reportDefinitionID, int? reportFormatID, bool? active, int? reportOutputID, int? reportPageSizeID, string name)
        {
            // All eight arguments go to Search under their own parameter names;
            // clientReportDefinitionID is the one the summary above does not list.
            return Search(new { clientID, clientReportDefinitionID, reportDefinitionID, reportFormatID, active, reportOutputID, reportPageSizeID, name });
        }
    }
}
