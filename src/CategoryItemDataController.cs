/*
 * Handles category items, each carrying a CategoryID plus BelongTo and RecordID text, by
 * forwarding calls to one static CategoryItemRepository built in the static constructor. Besides
 * per-item and looped batch create, read, update and delete, it offers a bulk path that renders a
 * list as one XML string for a single repository call, and a search that unpacks positional filter
 * arrays. Batch loops run in list order and do not undo earlier items if one throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CategoryItemDataController : IDALDataController<CategoryItem>
    {
        
        /// <summary>
        /// Created once for the type and shared by all instances.
        /// </summary>
        private static CategoryItemRepository repository;

        static CategoryItemDataController()
        {
            repository = new CategoryItemRepository("Oblavan");
        }

        public CategoryItem GetOne(int iD)
        {
            return repository.GetCategoryItemByCategoryItemID(iD);
        }

        /// <summary>
        /// A null list throws; otherwise there is one lookup per ID, keeping input order and
        /// duplicates, and an empty list gives an empty result.
        /// </summary>
        public List<CategoryItem> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for CategoryItem.GetMany.");

            List<CategoryItem> list = new List<CategoryItem>();
            foreach (int item in iD)
            {
                list.Add(repository.GetCategoryItemByCategoryItemID(item));
            }
            return list;
        }

        public List<CategoryItem> GetAll()
        {
            return repository.GetAllFromCategoryItem();
        }

        public CategoryItem InsertOne(CategoryItem domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns the given instances in input order after adding each one.
        /// </summary>
        public List<CategoryItem> InsertMany(List<CategoryItem> domainObject)
        {
            List<CategoryItem> list = new List<CategoryItem>();
            foreach (CategoryItem item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }
            return list;
        }

        public void UpdateOne(CategoryItem domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<CategoryItem> domainObject)
        {
            foreach (CategoryItem item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Removal uses only CategoryItemID.
        /// </summary>
        public void DeleteOne(CategoryItem domainObject)
        {
            repository.Remove(domainObject.CategoryItemID);
        }

        public void DeleteMany(List<CategoryItem> domainObject)
        {
            foreach (CategoryItem item in domainObject)
            {
                repository.Remove(item.CategoryItemID);
            }
        }

        #region Process Many xml
        /// <summary>
        /// Each item becomes one CategoryItem element under a CategoryItems root. CategoryID and
        /// CategoryItemID are written as raw numbers, while BelongTo, RecordID, the user names and
        /// ActionRequired go through Global.ReplaceSepciaCharacterXML. The list the repository
        /// returns is the result, not the input.
        /// </summary>
        public List<CategoryItem> ProcessManyCategoryItemXML(List<CategoryItem> items)
        {
            StringBuilder sbXml = new StringBuilder("<CategoryItems>");
            foreach (CategoryItem item in items)
            {
                sbXml.AppendLine("<CategoryItem>");
                sbXml.AppendLine("<CategoryItemID>" + item.CategoryItemID + "</CategoryItemID>");
                sbXml.AppendLine("<CategoryID>" + item.CategoryID + "</CategoryID>");
                sbXml.AppendLine("<BelongTo>" + Global.ReplaceSepciaCharacterXML(item.BelongTo) + "</BelongTo>");
                sbXml.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                // A null timestamp gives an empty element; otherwise the invariant 12-hour format
                // is used, so 21:30:00 is written as 09:30:00 PM.
                if (!item.CreatedOn.HasValue)
                    sbXml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sbXml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                sbXml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    sbXml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sbXml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                sbXml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null or empty ActionRequired both give an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    sbXml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sbXml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                sbXml.AppendLine("</CategoryItem>");
            }
            sbXml.AppendLine("</CategoryItems>");
            return repository.ProcessManyCategoryItemXML(sbXml.ToString());
        }
        #endregion
    
        /// <summary>
        /// SearchInts needs six entries and SearchStrings four. Only BelongTo and RecordID are
        /// combined with their operators through SearchHelper.StringOp; the category and item ID
        /// operators travel beside their IDs, and recordType and divisionType are passed with no
        /// operator at all. For example, SearchInts[3] with SearchStrings[1] filters on RecordID.
        /// </summary>
        public List<CategoryItem> Search(WCFSearchParameter domainObject)
        {
            int? categoryItemID = domainObject.SearchInts[0];
            int? categoryID = domainObject.SearchInts[1];
            int? belongToOp = domainObject.SearchInts[2];
            int? recordIDOp = domainObject.SearchInts[3];
            int? categoryIDOp = domainObject.SearchInts[4];
            int? categoryItemIDOp = domainObject.SearchInts[5];
            string belongTo = domainObject.SearchStrings[0];
            string recordID = domainObject.SearchStrings[1];
            string recordType = domainObject.SearchStrings[2];
            string divisionType = domainObject.SearchStrings[3];

            return repository.GetCategoryItemSearch(
                categoryItemID,
                categoryID,
                SearchHelper.StringOp(belongToOp, belongTo),
                SearchHelper.StringOp(recordIDOp, recordID),
                categoryIDOp,
                categoryItemIDOp,
                recordType,
                divisionType);
        }
    }
}
