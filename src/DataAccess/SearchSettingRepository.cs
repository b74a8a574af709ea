/*
 * Reads, searches and loads from XML SearchSetting rows through inherited Repository calls keyed
 * on SearchSettingID; each method only forwards to one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SearchSettingRepository : Repository<SearchSetting>
    {
        public SearchSettingRepository(string databaseName) : base(databaseName, "SearchSettingID")
        {
        }

        public List<SearchSetting> GetAllFromSearchSetting()
        {
            return GetAll();
        }

        /// <summary>
        /// The key here is a long, matching the long? searchSettingID of the search below, whereas
        /// most repositories in this set take an int key.
        /// </summary>
        public SearchSetting GetSearchSettingBySearchSettingID(long searchSettingID)
        {
            return GetOne(searchSettingID);
        }

        /// <summary>
        /// nameWildcard, descriptionWildcard, searchTargetWildcard, searchModelWildcard, searchCriteriaJsonWildcard, searchTypeID, userNameWildcard name no column of SearchSetting, so they filter nothing.
        /// </summary>
        public List<SearchSetting> GetSearchSettingSearch(long? searchSettingID, string nameWildcard, string descriptionWildcard, string searchTargetWildcard, string searchModelWildcard, string searchCriteriaJsonWildcard, int? userGroupID, int? locationID, bool? active, int? flags, int? searchTypeID, string userNameWildcard)
        {
            // All twelve values reach Search as same-named properties. The Wildcard suffix is part
            // of the property name Search receives, not something added here.
            return Search(new { searchSettingID, nameWildcard, descriptionWildcard, searchTargetWildcard, searchModelWildcard, searchCriteriaJsonWildcard, userGroupID, locationID, active, flags, searchTypeID, userNameWildcard });
        }

        public List<SearchSetting> ProcessManySearchSettingXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
