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
        /// searchPortID, searchName, searchDesc, searchLat, searchLong, searchType, searchPortName, searchActive, searchDescription, searchCreatedBy, searchUpdatedBy, searchParent name no column of Port, so they filter nothing.
        /// </summary>
        public List<Port> GetPortSearch(int? searchPortID, string searchName, string searchDesc, string searchLat, string searchLong, string searchType, int? searchPortName, bool? searchActive, int? searchDescription, int? searchCreatedBy, int? searchUpdatedBy, string searchParent)
        {
            return Search(new { searchPortID, searchName, searchDesc, searchLat, searchLong, searchType, searchPortName, searchActive, searchDescription, searchCreatedBy, searchUpdatedBy, searchParent });
        }

        public List<Port> ProcessManyPortXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
