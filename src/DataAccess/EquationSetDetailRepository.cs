/*
 * Forwards EquationSetDetail reads, searches and deletes to the generic repository. The
 * constructor also sets the base's uniqueColumns to the detail id and the set id, and Remove
 * deletes by that same pair of values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EquationSetDetailRepository : Repository<EquationSetDetail>
    {
        public EquationSetDetailRepository(string databaseName) : base(databaseName, "EquationSetDetailID")
        {
            // This assignment runs after the base constructor has returned, so anything that
            // constructor does with uniqueColumns sees the value it held before.
            uniqueColumns = new[] { "EquationSetDetailID", "EquationSetID" };
        }

        public List<EquationSetDetail> GetAllFromEquationSetDetail()
        {
            return GetAll();
        }

        public EquationSetDetail GetEquationSetDetailByEquationSetDetailID(int equationSetDetailID)
        {
            return GetOne(equationSetDetailID);
        }

        /// <summary>
        /// equationShortName, equationUnCertainty, isobsolete, createdby, modifiedby, createddate name no column of EquationSetDetail, so they filter nothing.
        /// </summary>
        public List<EquationSetDetail> GetEquationSetDetailSearch(int? equationSetID, int? equationSetDetailID, string equation, string equationShortName, string equationUnCertainty, bool? isobsolete, int? createdby, int? modifiedby, string createddate)
        {
            return Search(new { equationSetID, equationSetDetailID, equation, equationShortName, equationUnCertainty, isobsolete, createdby, modifiedby, createddate });
        }

        public void Remove(int equationSetDetailID, int equationSetID)
        {
            // Both values go to RemoveWhere in one object, under the parameter names
            // equationSetDetailID and equationSetID.
            RemoveWhere(new { equationSetDetailID, equationSetID });
        }
    }
}
