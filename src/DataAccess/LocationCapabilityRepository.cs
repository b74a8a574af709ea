/*
 * Reads LocationCapability records through the Repository base, keyed on LocationCapabilityID, as
 * the full list, by key or by search. It also hands an XML batch to the base ProcessXML and
 * returns the capabilities that call yields.
 */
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
        /// lastUpdatedOnSearchOperator name no column of LocationCapability, so they filter nothing.
        /// </summary>
        public List<LocationCapability> GetLocationCapabilitySearch(int? locationCapabilityID, short? divisionID, int? locationID, string digestCode, int? createdOnOp, int? flags, int? lastUpdatedOnSearchOperator, string createdBy)
        {
            // Every value but lastUpdatedOnSearchOperator names a column, createdOnOp included, so
            // createdOnOp is matched as a column value rather than used as an operator on a date.
            return Search(new { locationCapabilityID, divisionID, locationID, digestCode, createdOnOp, flags, lastUpdatedOnSearchOperator, createdBy });
        }

        public List<LocationCapability> ProcessManyLocationCapabilityXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
