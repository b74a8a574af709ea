/*
 * Serves CategoryItem records through the generic repository, keyed by CategoryItemID: the getters
 * and the XML processing forward to base calls, and the search packs its arguments into one
 * anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CategoryItemRepository : Repository<CategoryItem>
    {
        public CategoryItemRepository(string databaseName) : base(databaseName, "CategoryItemID")
        {
        }

        public List<CategoryItem> GetAllFromCategoryItem()
        {
            return GetAll();
        }

        public CategoryItem GetCategoryItemByCategoryItemID(int categoryItemID)
        {
            return GetOne(categoryItemID);
        }

        /// <summary>
        /// recordType, divisionType name no column of CategoryItem, so they filter nothing.
        /// </summary>
        public List<CategoryItem> GetCategoryItemSearch(int? categoryItemID, int? categoryID, string belongTo, string recordID, int? categoryIDOp, int? categoryItemIDOp, string recordType, string divisionType)
        {
            // categoryIDOp and categoryItemIDOp follow the column-plus-Op naming that is used for
            // an operator on that column, so they travel beside categoryID and categoryItemID.
            return Search(new { categoryItemID, categoryID, belongTo, recordID, categoryIDOp, categoryItemIDOp, recordType, divisionType });
        }

        public List<CategoryItem> ProcessManyCategoryItemXML(string xml)
        {
            // The list returned is whatever ProcessXML yields for the document.
            return ProcessXML(xml);
        }
    }
}
