using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LocationCapabilityRepository : Repository<LocationCapability>
    {
        public LocationCapabilityRepository(string databaseName) : base(databaseName, "LocationCapabilityID")
        {
        }

        public List<LocationCapability> GetAllFromLocationCapability()
        {
            return GetAll();
        }

        public LocationCapability GetLocationCapabilityByLocationCapabilityID(int locationCapabilityID)
        {
            return GetOne(locationCapabilityID);
        }

        /// <summary>
        /// locationCapabilityIDSearch, divisionIDSearch, locationIDSearch, digestCodeSearch, createdOnSearchOperator, flagsSearch, lastUpdatedOnSearchOperator, createdBySearch name no column of LocationCapability, so they filter nothing.
        /// </summary>
        public List<LocationCapability> GetLocationCapabilitySearch(int? locationCapabilityIDSearch, short? divisionIDSearch, int? locationIDSearch, string digestCodeSearch, int? createdOnSearchOperator, int? flagsSearch, int? lastUpdatedOnSearchOperator, string createdBySearch)
        {
            return Search(new { locationCapabilityIDSearch, divisionIDSearch, locationIDSearch, digestCodeSearch, createdOnSearchOperator, flagsSearch, lastUpdatedOnSearchOperator, createdBySearch });
        }

        public List<LocationCapability> ProcessManyLocationCapabilityXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
