using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PortToLocationRepository : Repository<PortToLocation>
    {
        public PortToLocationRepository(string databaseName) : base(databaseName, "PortToLocationID")
        {
        }

        public List<PortToLocation> GetAllFromPortToLocation()
        {
            return GetAll();
        }

        public PortToLocation GetPortToLocationByPortToLocationID(int portToLocationID)
        {
            return GetOne(portToLocationID);
        }

        /// <summary>
        /// searchCreatedBy, searchUpdatedBy, searchPort name no column of PortToLocation, so they filter nothing.
        /// </summary>
        public List<PortToLocation> GetPortToLocationSearch(int? portToLocationID, int? portID, int? locationID, int? flags, int? searchCreatedBy, int? searchUpdatedBy, string searchPort)
        {
            return Search(new { portToLocationID, portID, locationID, flags, searchCreatedBy, searchUpdatedBy, searchPort });
        }

        public List<PortToLocation> ProcessManyPortToLocationXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
