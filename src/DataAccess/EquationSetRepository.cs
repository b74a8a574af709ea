/*
 * Forwards EquationSet reads to the generic repository: all rows, one row by its key, or a search
 * built from the search method's parameters.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EquationSetRepository : Repository<EquationSet>
    {
        /// <summary>
        /// The key column name is a fixed string given to the base constructor; renaming the entity
        /// property does not update it.
        /// </summary>
        public EquationSetRepository(string databaseName) : base(databaseName, "EquationSetID")
        {
        }

        public List<EquationSet> GetAllFromEquationSet()
        {
            return GetAll();
        }

        public EquationSet GetEquationSetByEquationSetID(int equationSetID)
        {
            return GetOne(equationSetID);
        }

        /// <summary>
        /// isAndSearch, equationsetcode, instrumenttypeid, arg4, arg5, active, modifiedby_Op, equationsetname name no column of EquationSet, so they filter nothing.
        /// </summary>
        public List<EquationSet> GetEquationSetSearch(bool? isAndSearch, int? equationsetid, int? equationsetcode, int? instrumenttypeid, string arg4, string arg5, int? active, int? modifiedby_Op, string equationsetname)
        {
            // Each parameter becomes a property of the same name, equationsetid in lower case
            // included, so Search receives nine named values.
            return Search(new { isAndSearch, equationsetid, equationsetcode, instrumenttypeid, arg4, arg5, active, modifiedby_Op, equationsetname });
        }
    }
}
