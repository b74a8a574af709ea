/*
 * Forwards Fleet reads to the generic repository: all rows, one row by its key, a search over
 * twelve values, and many rows by a field name and an XML list of values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FleetRepository : Repository<Fleet>
    {
        public FleetRepository(string databaseName) : base(databaseName, "FleetID")
        {
        }

        public List<Fleet> GetAllFromFleet()
        {
            return GetAll();
        }

        public Fleet GetFleetByFleetID(int fleetID)
        {
            return GetOne(fleetID);
        }

        /// <summary>
        /// divisionID, fleetName, shortName, managerID, contractNo, purchaseOrderProcess, webSiteURL, contractDurationStartDate, fleetIDMatchType, flags, lastUpdatedBy name no column of Fleet, so they filter nothing.
        /// </summary>
        public List<Fleet> GetFleetSearch(int? fleetID, short? divisionID, string fleetName, string shortName, int? managerID, int? contractNo, int? purchaseOrderProcess, string webSiteURL, string contractDurationStartDate, int? fleetIDMatchType, int? flags, string lastUpdatedBy)
        {
            // All twelve parameters become properties of the same names, so a rename of any
            // parameter is also a rename of what Search receives.
            return Search(new { fleetID, divisionID, fleetName, shortName, managerID, contractNo, purchaseOrderProcess, webSiteURL, contractDurationStartDate, fleetIDMatchType, flags, lastUpdatedBy });
        }

        public List<Fleet> GetManyFleet(string xmlFields, string searchField)
        {
            // xmlFields goes first and searchField second; both are strings, so swapping them at a
            // call site would still compile.
            return GetManyByField(xmlFields, searchField);
        }
    }
}
