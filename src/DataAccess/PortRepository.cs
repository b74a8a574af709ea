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
        /// The text slots filter PortName, Description, Latitude, Longitude, PortType and ParentID;
        /// searchPortName, searchDescription, searchCreatedBy and searchUpdatedBy, ints given for text
        /// and user columns, are the operators of PortName, Description, CreatedBy and LastUpdatedBy.
        /// </summary>
        public List<Port> GetPortSearch(int? portID, string searchName, string searchDesc, string searchLat, string searchLong, string searchType, int? searchPortName, bool? active, int? searchDescription, int? searchCreatedBy, int? searchUpdatedBy, string searchParent)
        {
            return Search(new { portID, PortName = searchName, Description = searchDesc, Latitude = searchLat, Longitude = searchLong, PortType = searchType, PortNameOp = searchPortName, active, DescriptionOp = searchDescription, CreatedByOp = searchCreatedBy, LastUpdatedByOp = searchUpdatedBy, ParentID = searchParent });
        }

        public List<Port> ProcessManyPortXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
