/*
 * Reads and searches CoalType rows through the generic Repository base, keyed on CoalTypeID, each
 * method forwarding one call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CoalTypeRepository : Repository<CoalType>
    {
        public CoalTypeRepository(string databaseName) : base(databaseName, "CoalTypeID")
        {
        }

        public List<CoalType> GetAllFromCoalType()
        {
            return GetAll();
        }

        public CoalType GetCoalTypeByCoalTypeID(int coalTypeID)
        {
            return GetOne(coalTypeID);
        }

        /// <summary>
        /// searchInt0, searchInt1, coalTypeDescription, searchString1, active, searchInt2, searchInt5, searchInt6, searchString2 name no column of CoalType, so they filter nothing.
        /// </summary>
        public List<CoalType> GetCoalTypeSearch(int? searchInt0, int? searchInt1, string coalTypeDescription, string searchString1, bool? active, int? searchInt2, int? searchInt5, int? searchInt6, string searchString2)
        {
            // All nine arguments go to Search under their own generic names, searchInt0 to
            // searchString2, without renaming.
            return Search(new { searchInt0, searchInt1, coalTypeDescription, searchString1, active, searchInt2, searchInt5, searchInt6, searchString2 });
        }
    }
}
