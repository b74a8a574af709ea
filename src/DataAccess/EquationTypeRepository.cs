/*
 * Forwards EquationType reads to the generic repository: all rows, one row by its key, or a
 * search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EquationTypeRepository : Repository<EquationType>
    {
        /// <summary>
        /// The key column is named by a literal string, which must match the column by hand.
        /// </summary>
        public EquationTypeRepository(string databaseName) : base(databaseName, "EquationTypeID")
        {
        }

        public List<EquationType> GetAllFromEquationType()
        {
            return GetAll();
        }

        public EquationType GetEquationTypeByEquationTypeID(int equationTypeID)
        {
            return GetOne(equationTypeID);
        }

        /// <summary>
        /// searchBool, searchInt, searchStringOp, searchInt3, searchInt4, searchString name no column of EquationType, so they filter nothing.
        /// </summary>
        public List<EquationType> GetEquationTypeSearch(bool? searchBool, int? searchInt, string searchStringOp, int? searchInt3, int? searchInt4, string searchString)
        {
            // The six parameters reach Search as six properties of the same names, and their
            // values pass unchanged, nulls included.
            return Search(new { searchBool, searchInt, searchStringOp, searchInt3, searchInt4, searchString });
        }
    }
}
