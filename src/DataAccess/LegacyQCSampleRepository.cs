/*
 * Reads LegacyQCSample records through the Repository base, keyed on LegacyQCSampleID: the full
 * list, one row by key, or a search over six optional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LegacyQCSampleRepository : Repository<LegacyQCSample>
    {
        public LegacyQCSampleRepository(string databaseName) : base(databaseName, "LegacyQCSampleID")
        {
        }

        public List<LegacyQCSample> GetAllFromLegacyQCSample()
        {
            return GetAll();
        }

        public LegacyQCSample GetLegacyQCSampleByLegacyQCSampleID(int legacyQCSampleID)
        {
            return GetOne(legacyQCSampleID);
        }

        /// <summary>
        /// legacyQCJobReference, jobName1, createdByIDSearch, dateEnteredSearchOpEnum, jobName2 name no column of LegacyQCSample, so they filter nothing.
        /// </summary>
        public List<LegacyQCSample> GetLegacyQCSampleSearch(int? clientID, string legacyQCJobReference, string jobName1, int? createdByIDSearch, int? dateEnteredSearchOpEnum, string jobName2)
        {
            // clientID is the one value of the six that names a column, so only it can narrow the
            // result; a search for client 12 returns the same rows whatever the other five hold.
            return Search(new { clientID, legacyQCJobReference, jobName1, createdByIDSearch, dateEnteredSearchOpEnum, jobName2 });
        }
    }
}
