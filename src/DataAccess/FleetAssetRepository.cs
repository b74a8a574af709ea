/*
 * Forwards FleetAsset reads and XML batches to the generic repository: all rows, one row by its
 * key, a search over eight values, and ProcessXML.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FleetAssetRepository : Repository<FleetAsset>
    {
        public FleetAssetRepository(string databaseName) : base(databaseName, "FleetAssetID")
        {
        }

        public List<FleetAsset> GetAllFromFleetAsset()
        {
            return GetAll();
        }

        public FleetAsset GetFleetAssetByFleetAssetID(int fleetAssetID)
        {
            return GetOne(fleetAssetID);
        }

        /// <summary>
        /// fleetAssetIDMatchType name no column of FleetAsset, so they filter nothing.
        /// </summary>
        public List<FleetAsset> GetFleetAssetSearch(int? fleetAssetID, int? fleetID, int? assetID, bool? active, string managementCompany, int? fleetAssetIDMatchType, int? flags, string lastUpdatedBy)
        {
            // Search gets eight properties named after the parameters; a null argument is still
            // passed, as a property with a null value.
            return Search(new { fleetAssetID, fleetID, assetID, active, managementCompany, fleetAssetIDMatchType, flags, lastUpdatedBy });
        }

        public List<FleetAsset> ProcessManyFleetAssetXML(string xml)
        {
            // The XML text passes unchanged to ProcessXML, and the list that call returns is
            // returned as is.
            return ProcessXML(xml);
        }
    }
}
