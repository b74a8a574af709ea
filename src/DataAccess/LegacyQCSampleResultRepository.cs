/*
 * Reads LegacyQCSampleResult records through the Repository base, keyed on LegacyQCSampleResultID:
 * all of them, one by key, a search, or the results of one client.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LegacyQCSampleResultRepository : Repository<LegacyQCSampleResult>
    {
        public LegacyQCSampleResultRepository(string databaseName) : base(databaseName, "LegacyQCSampleResultID")
        {
        }

        public List<LegacyQCSampleResult> GetAllFromLegacyQCSampleResult()
        {
            return GetAll();
        }

        public LegacyQCSampleResult GetLegacyQCSampleResultByLegacyQCSampleResultID(int legacyQCSampleResultID)
        {
            return GetOne(legacyQCSampleResultID);
        }

        /// <summary>
        /// legacyQCFormattedEntrySearch, testNameSearch, qCAuthorisedUserSearch, standardCode name no column of LegacyQCSampleResult, so they filter nothing.
        /// </summary>
        public List<LegacyQCSampleResult> GetLegacyQCSampleResultSearch(long? clientID, string legacyQCFormattedEntrySearch, int? testNameSearch, int? qCAuthorisedUserSearch, string standardCode)
        {
            // Of the five values only clientID names a column, so this search narrows by client
            // alone.
            return Search(new { clientID, legacyQCFormattedEntrySearch, testNameSearch, qCAuthorisedUserSearch, standardCode });
        }
    

        public List<LegacyQCSampleResult> GetLegacyQCSampleResultByClientID(int clientID)
        {
            // Unlike the search, the client id is required here, and the capitalised member
            // ClientID is handed to GetManyWhere as the column to match.
            return GetManyWhere(new { ClientID = clientID });
        }
}
}
