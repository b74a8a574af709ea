/*
 * Forwards HazardToCountry reads, searches and XML batches to the generic repository.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class HazardToCountryRepository : Repository<HazardToCountry>
    {
        /// <summary>
        /// The key column is a literal string, kept in step with the entity by hand.
        /// </summary>
        public HazardToCountryRepository(string databaseName) : base(databaseName, "HazardToCountryID")
        {
        }

        public List<HazardToCountry> GetAllFromHazardToCountry()
        {
            return GetAll();
        }

        public HazardToCountry GetHazardToCountryByHazardToCountryID(int hazardToCountryID)
        {
            return GetOne(hazardToCountryID);
        }

        /// <summary>
        /// partialCountryName names no column of HazardToCountry, so they filter nothing.
        /// </summary>
        public List<HazardToCountry> GetHazardToCountrySearch(int? hazardToCountryID, string country, int? hazardID, int? partialCountryName, string actionRequired)
        {
            // Five properties named after the parameters reach Search; country and actionRequired
            // are text, and the other three are nullable ints.
            return Search(new { hazardToCountryID, country, hazardID, partialCountryName, actionRequired });
        }

        public List<HazardToCountry> ProcessManyHazardToCountryXML(string xml)
        {
            // The XML text passes unchanged to ProcessXML.
            return ProcessXML(xml);
        }
    }
}
