/*
 * Handles create, read, update, delete, batch and search requests for SearchSetting records keyed
 * by long ids, each by calling one static SearchSettingRepository built with the "Oblavan"
 * argument. The list methods loop over their input in order and make one repository call per item.
 * ProcessManySearchSettingXML flattens a list into a single hand-built XML document with one
 * element per field, sends it in one call and returns the list the repository gives back. Search
 * reads filters from fixed positions of a WCFSearchParameter, combines each text filter with its
 * search-type code through SearchHelper.StringOp and makes one repository search call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SearchSettingDataController : IDALDataBigIntController<SearchSetting>
    {
        /// <summary>
        /// One repository for all instances; the static constructor fills it before any instance
        /// method can run, so the methods below never find it unassigned.
        /// </summary>
        static SearchSettingRepository repository;

        /// <summary>
        /// The static constructor runs once per process, so the repository and its "Oblavan" argument
        /// are shared for the life of the process.
        /// </summary>
        static SearchSettingDataController()
        {
            repository = new SearchSettingRepository("Oblavan");
        }

        /// <summary>
        /// Get the SearchSetting with the id passed in.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public SearchSetting GetOne(long iD)
        {
            return repository.GetSearchSettingBySearchSettingID(iD);
        }

        /// <summary>
        /// Get many SearchSettings with the id list passed in.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<SearchSetting> GetMany(List<long> iD)
        {
            // Only a null list is refused; an empty one returns an empty list without touching the
            // repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SearchSetting.GetMany.");
            }

            List<SearchSetting> rv = new List<SearchSetting>();

            // Ids are fetched one by one in the given order, so the results keep the id order and
            // duplicates repeat, e.g. [3, 3] makes two lookups and returns two entries.
            foreach (long id in iD)
            {
                rv.Add(repository.GetSearchSettingBySearchSettingID(id));
            }

            return rv;
        }

        /// <summary>
        /// Get all SearchSettings.
        /// </summary>
        /// <returns></returns>
        public List<SearchSetting> GetAll()
        {
            return repository.GetAllFromSearchSetting();
        }

        /// <summary>
        /// Insert a single SearchSetting and return the inserted SearchSetting
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public SearchSetting InsertOne(SearchSetting domainObject)
        {

            // The object given is the object returned after Add, so any change Add makes to it is
            // visible to the caller through either reference.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Insert many SearchSettings and return the inserted SearchSettings.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<SearchSetting> InsertMany(List<SearchSetting> domainObject)
        {
            List<SearchSetting> inserted = new List<SearchSetting>();

            // Add is called once per item in list order, and the returned list holds the same item
            // references; a null list throws at the foreach.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                inserted.Add(item);
            }

            return inserted;
        }

        /// <summary>
        /// Update the given SearchSetting.
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(SearchSetting domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many SearchSettings.
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<SearchSetting> domainObject)
        {
            // One Save per item with no batching here; an exception from Save ends the loop and
            // later items are not saved.
            foreach (var item in domainObject)
            {

                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete the given SearchSetting.
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(SearchSetting domainObject)
        {

            repository.Remove(domainObject.SearchSettingID);
        }

        /// <summary>
        /// Delete many SearchSettings.
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<SearchSetting> domainObject)
        {
            foreach (var item in domainObject)
            {
                // Only SearchSettingID is read from each item, so a partly filled object is enough
                // to delete its record.
                repository.Remove(item.SearchSettingID);
            }
        }

        /// <summary>
        /// Process many SearchSettings.
        ///    - Query database in XML mode.
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<SearchSetting> ProcessManySearchSettingXML(List<SearchSetting> items)
        {
            // The root start tag is in the builder's initial text with no line break, so the first
            // <SearchSetting> follows it directly; every other tag ends with a line break from
            // AppendLine.
            StringBuilder sb = new StringBuilder("<SearchSettings>");
            foreach (var item in items)
            {
                sb.AppendLine("<SearchSetting>");
                sb.AppendLine("<SearchSettingID>" + item.SearchSettingID + "</SearchSettingID>");
                sb.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                sb.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                sb.AppendLine("<SearchTarget>" + Global.ReplaceSepciaCharacterXML(item.SearchTarget) + "</SearchTarget>");
                sb.AppendLine("<SearchModel>" + Global.ReplaceSepciaCharacterXML(item.SearchModel) + "</SearchModel>");
                sb.AppendLine("<SearchCriteriaJson>" + Global.ReplaceSepciaCharacterXML(item.SearchCriteriaJson) + "</SearchCriteriaJson>");
                sb.AppendLine("<UserName>" + Global.ReplaceSepciaCharacterXML(item.UserName) + "</UserName>");

                // A null value becomes an empty element rather than a missing one, so each record
                // has the same tags in the same order; e.g. a null UserGroupID yields
                // <UserGroupID></UserGroupID>.
                if (item.UserGroupID == null)
                {
                    sb.AppendLine("<UserGroupID></UserGroupID>");
                }
                else
                {
                    sb.AppendLine("<UserGroupID>" + item.UserGroupID.Value + "</UserGroupID>");
                }

                if (item.LocationID == null)
                {
                    sb.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    sb.AppendLine("<LocationID>" + item.LocationID.Value + "</LocationID>");
                }

                if (item.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value + "</Flags>");
                }

                if (item.Active == null)
                {
                    sb.AppendLine("<Active></Active>");
                }
                else
                {
                    // Active is written through bool's ToString, giving True or False.
                    sb.AppendLine("<Active>" + item.Active.Value + "</Active>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Dates use the 12-hour clock with an invariant-culture AM/PM marker, for
                    // example "2024-03-01 02:05:00 PM".
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                // Both a null and an empty ActionRequired give an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is escaped, so XML special characters in it are kept as text.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</SearchSetting>");
            }
            sb.AppendLine("</SearchSettings>");

            // All records go to the repository as one string in one call, and the list it returns,
            // not the input, is what the caller gets.
            return repository.ProcessManySearchSettingXML(sb.ToString());

        }

        /// <summary>
        /// Get SearchSetting items for the search parameters.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<SearchSetting> Search(WCFSearchParameter domainObject)
        {

            // Filters come from fixed slots: SearchObjects[0] must hold null or a boxed bool,
            // since a cast from any other boxed type throws InvalidCastException, and there must
            // be at least nine SearchInts, six SearchStrings and one SearchBigInts entry.
            bool? Active = (bool?)(domainObject.SearchObjects[0]);
            int? userGroupID = domainObject.SearchInts[0];
            int? locationID = domainObject.SearchInts[1];
            // The search-type codes in SearchInts[2] to SearchInts[6] pair in order with
            // SearchStrings[0] to SearchStrings[4], e.g. SearchInts[2] with SearchStrings[0] for
            // Name.
            int? nameSearchType = domainObject.SearchInts[2];
            int? descriptionSearchType = domainObject.SearchInts[3];
            int? searchTargetSearchType = domainObject.SearchInts[4];
            int? searchModelSearchType = domainObject.SearchInts[5];
            int? searchCriteriaJsonSearchType = domainObject.SearchInts[6];
            int? flags = domainObject.SearchInts[7];
            // searchTypeID has no counterpart in the XML above and is only passed on to the
            // repository search.
            int? searchTypeID = domainObject.SearchInts[8];
            string NameWildcard = domainObject.SearchStrings[0];
            string DescriptionWildcard = domainObject.SearchStrings[1];
            string SearchTargetWildcard = domainObject.SearchStrings[2];
            string SearchModelWildcard = domainObject.SearchStrings[3];
            string SearchCriteriaJsonWildcard = domainObject.SearchStrings[4];
            string UserNameWildcard = domainObject.SearchStrings[5];
            long? searchSettingID = domainObject.SearchBigInts[0];

            // Five text filters go through SearchHelper.StringOp, while UserNameWildcard has no
            // search-type code and is passed as read, as are the id, group, location, Active,
            // flags and searchTypeID filters.
            return repository.GetSearchSettingSearch(searchSettingID, SearchHelper.StringOp(nameSearchType, NameWildcard), SearchHelper.StringOp(descriptionSearchType, DescriptionWildcard), SearchHelper.StringOp(searchTargetSearchType, SearchTargetWildcard), SearchHelper.StringOp(searchModelSearchType, SearchModelWildcard), SearchHelper.StringOp(searchCriteriaJsonSearchType, SearchCriteriaJsonWildcard), userGroupID, locationID, Active, flags, searchTypeID, UserNameWildcard);
        }
    }

}
