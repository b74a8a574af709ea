/*
 * Reads preparation locations through the generic Repository base: all rows, one by its int key,
 * or a search built from an anonymous filter object. Nothing is cached; each call goes to the base
 * with the database name given at construction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PreparationLocationRepository : Repository<PreparationLocation>
    {
        public PreparationLocationRepository(string databaseName) : base(databaseName, "PreparationLocationID")
        {
        }

        public List<PreparationLocation> GetAllFromPreparationLocation()
        {
            return GetAll();
        }

        public PreparationLocation GetPreparationLocationByPreparationLocationID(int preparationLocationID)
        {
            return GetOne(preparationLocationID);
        }

        /// <summary>
        /// isActive, iPrepKeyOp, strLocationFullName, iParentID, iSortOrder, strLocationCode name no column of PreparationLocation, so they filter nothing.
        /// </summary>
        public List<PreparationLocation> GetPreparationLocationSearch(bool? isActive, int? iPrepKeyOp, string strLocationFullName, int? iParentID, int? iSortOrder, string strLocationCode)
        {
            // Every argument is passed through with no conversion: strings stay strings, and
            // nullable values are passed even when they are null.
            return Search(new { isActive, iPrepKeyOp, strLocationFullName, iParentID, iSortOrder, strLocationCode });
        }
    }
}
