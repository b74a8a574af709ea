/*
 * Reads SpecToLocation records whose key column is SpecToLocationID. It offers a list of all
 * records, a lookup by key and a search, each forwarded to an inherited helper. It has no
 * field-list or XML batch method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecToLocationRepository : Repository<SpecToLocation>
    {
        public SpecToLocationRepository(string databaseName) : base(databaseName, "SpecToLocationID")
        {
        }

        public List<SpecToLocation> GetAllFromSpecToLocation()
        {
            return GetAll();
        }

        public SpecToLocation GetSpecToLocationBySpecToLocationID(int specToLocationID)
        {
            return GetOne(specToLocationID);
        }

        /// <summary>
        /// specID, siteID, flags, createdOn, lastUpdatedOn name no column of SpecToLocation, so they filter nothing.
        /// </summary>
        public List<SpecToLocation> GetSpecToLocationSearch(int? iD, int? specID, int? siteID, int? flags, int? createdOn, string lastUpdatedOn)
        {
            // iD is renamed to SpecToLocationID, so an id given here reaches Search under the key
            // column's name, for example iD 12 becomes SpecToLocationID 12.
            return Search(new { SpecToLocationID = iD, specID, siteID, flags, createdOn, lastUpdatedOn });
        }
    }
}
