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
        /// searchPort, the port id as text, filters PortID when portID itself is not given;
        /// searchCreatedBy and searchUpdatedBy, ints given for user columns, are their operators.
        /// </summary>
        public List<PortToLocation> GetPortToLocationSearch(int? portToLocationID, int? portID, int? locationID, int? flags, int? searchCreatedBy, int? searchUpdatedBy, string searchPort)
        {
            return Search(new { portToLocationID, PortID = (object)portID ?? searchPort, locationID, flags, CreatedByOp = searchCreatedBy, LastUpdatedByOp = searchUpdatedBy });
        }

        public List<PortToLocation> ProcessManyPortToLocationXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
