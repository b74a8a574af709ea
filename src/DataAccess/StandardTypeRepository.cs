/*
 * Reads StandardType rows through Repository<StandardType> base methods: all rows, one row by its
 * StandardTypeID, or a search built from the parameters.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardTypeRepository : Repository<StandardType>
    {
        public StandardTypeRepository(string databaseName) : base(databaseName, "StandardTypeID")
        {
        }

        public List<StandardType> GetAllFromStandardType()
        {
            return GetAll();
        }

        public StandardType GetStandardTypeByStandardTypeID(int standardTypeID)
        {
            return GetOne(standardTypeID);
        }

        /// <summary>
        /// searchInt, searchStringOp, searchInt3, searchInt4, searchInt5, searchString name no column of StandardType, so they filter nothing.
        /// </summary>
        public List<StandardType> GetStandardTypeSearch(int? searchInt, string searchStringOp, int? searchInt3, int? searchInt4, int? searchInt5, string searchString)
        {
            // All six values travel in the anonymous object, null or not, under property names
            // spelled exactly as the parameters are.
            return Search(new { searchInt, searchStringOp, searchInt3, searchInt4, searchInt5, searchString });
        }
    }
}
