/*
 * Serves Category records through the generic repository, keyed by CategoryID, with fetch-by-id,
 * fetch-all, XML processing and a search that forwards its arguments to Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CategoryRepository : Repository<Category>
    {
        public CategoryRepository(string databaseName) : base(databaseName, "CategoryID")
        {
        }

        public Category GetCategoryByCategoryID(int categoryID)
        {
            return GetOne(categoryID);
        }

        public List<Category> GetAllFromCategory()
        {
            return GetAll();
        }

        public List<Category> ProcessManyCategoryXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// Category has no RecordType column, so recordType and its operator filter nothing.
        /// </summary>
        public List<Category> GetCategorySearch(int? categoryID, string categoryName, string belongTo, short? divisionID, int? divisionIDOp, int? recordTypeOp, string recordType)
        {
            // categoryID, categoryName, belongTo and divisionID go in under their own names, and
            // divisionIDOp uses the column-plus-Op naming for the operator on divisionID.
            return Search(new { categoryID, categoryName, belongTo, divisionID, divisionIDOp, recordTypeOp, recordType });
        }
    }
}
