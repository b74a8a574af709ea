/*
 * Reads ObjectCustomFunction rows through the generic Repository base keyed on
 * ObjectCustomFunctionID: every row, one row by its int key, or the rows a search returns for six
 * pg-prefixed arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectCustomFunctionRepository : Repository<ObjectCustomFunction>
    {
        public ObjectCustomFunctionRepository(string databaseName) : base(databaseName, "ObjectCustomFunctionID")
        {
        }

        public List<ObjectCustomFunction> GetAllFromObjectCustomFunction()
        {
            return GetAll();
        }

        public ObjectCustomFunction GetObjectCustomFunctionByObjectCustomFunctionID(int objectCustomFunctionID)
        {
            return GetOne(objectCustomFunctionID);
        }

        /// <summary>
        /// pgObjectCustomFunctionID, pgObjectCustomFunction, pgObjectCustomFunctionOP, pgObjectCustomFunctionTypeOP, pgObjectCustomFunctionEntryType, pgObjectCustomFunctionLocation name no column of ObjectCustomFunction, so they filter nothing.
        /// </summary>
        public List<ObjectCustomFunction> GetObjectCustomFunctionSearch(int? pgObjectCustomFunctionID, string pgObjectCustomFunction, string pgObjectCustomFunctionOP, int? pgObjectCustomFunctionTypeOP, int? pgObjectCustomFunctionEntryType, string pgObjectCustomFunctionLocation)
        {
            // The six arguments become properties named exactly like the parameters, null or not.
            // pgObjectCustomFunctionOP is a string while pgObjectCustomFunctionTypeOP is an int,
            // so the filter object carries mixed types that Search receives as given.
            return Search(new { pgObjectCustomFunctionID, pgObjectCustomFunction, pgObjectCustomFunctionOP, pgObjectCustomFunctionTypeOP, pgObjectCustomFunctionEntryType, pgObjectCustomFunctionLocation });
        }
    }
}
