/*
 * Reads SchemeToLocation rows through inherited Repository calls keyed on SchemeToLocationID; each
 * method forwards straight to one base call and returns its result.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SchemeToLocationRepository : Repository<SchemeToLocation>
    {
        public SchemeToLocationRepository(string databaseName) : base(databaseName, "SchemeToLocationID")
        {
        }

        public List<SchemeToLocation> GetAllFromSchemeToLocation()
        {
            return GetAll();
        }

        /// <summary>
        /// The argument is matched against SchemeToLocationID, the key column given to the base
        /// constructor.
        /// </summary>
        public SchemeToLocation GetSchemeToLocationBySchemeToLocationID(int schemeToLocationID)
        {
            return GetOne(schemeToLocationID);
        }

        /// <summary>
        /// resultTypeID, resultGroupSchemeToLocationID, resultGroupID, locationID, locationTypeID, createdBy name no column of SchemeToLocation, so they filter nothing.
        /// </summary>
        public List<SchemeToLocation> GetSchemeToLocationSearch(int? schemeToLocationID, int? resultTypeID, int? resultGroupSchemeToLocationID, int? resultGroupID, int? locationID, int? locationTypeID, string createdBy)
        {
            // The seven values go to Search as same-named properties, and a parameter the caller
            // leaves null is still sent as null rather than dropped.
            return Search(new { schemeToLocationID, resultTypeID, resultGroupSchemeToLocationID, resultGroupID, locationID, locationTypeID, createdBy });
        }
    }
}
