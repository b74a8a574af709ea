/*
 * Reads Language records through the Repository base, keyed on LanguageID: the full list, one row
 * by key, or a search over six optional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LanguageRepository : Repository<Language>
    {
        public LanguageRepository(string databaseName) : base(databaseName, "LanguageID")
        {
        }

        public List<Language> GetAllFromLanguage()
        {
            return GetAll();
        }

        public Language GetLanguageByLanguageID(int languageID)
        {
            return GetOne(languageID);
        }

        /// <summary>
        /// createdBySearch, seqnSearch, lastUpdatedOnSearchOperator, flagsSearch, lastUpdatedBySearch name no column of Language, so they filter nothing.
        /// </summary>
        public List<Language> GetLanguageSearch(int? languageID, string createdBySearch, int? seqnSearch, int? lastUpdatedOnSearchOperator, int? flagsSearch, string lastUpdatedBySearch)
        {
            // Of the six values only languageID names a column, so it alone can narrow the result;
            // for languageID 4, the other five change nothing.
            return Search(new { languageID, createdBySearch, seqnSearch, lastUpdatedOnSearchOperator, flagsSearch, lastUpdatedBySearch });
        }
    }
}
