using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PortRepository : Repository<Port>
    {
        public PortRepository(string databaseName) : base(databaseName, "PortID")
        {
        }

        public List<Port> GetAllFromPort()
        {
            return GetAll();
        }

        public Port GetPortByPortID(int portID)
        {
            return GetOne(portID);
        }

        /// <summary>
        /// searchName, searchDesc, searchLat, searchLong, searchType, searchPortName, searchDescription, searchCreatedBy, searchUpdatedBy, searchParent name no column of Port, so they filter nothing.
        /// </summary>
        public List<Port> GetPortSearch(int? portID, string searchName, string searchDesc, string searchLat, string searchLong, string searchType, int? searchPortName, bool? active, int? searchDescription, int? searchCreatedBy, int? searchUpdatedBy, string searchParent)
        {
            return Search(new { portID, searchName, searchDesc, searchLat, searchLong, searchType, searchPortName, active, searchDescription, searchCreatedBy, searchUpdatedBy, searchParent });
        }

        public List<Port> ProcessManyPortXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
