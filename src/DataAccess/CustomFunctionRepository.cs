/*
 * Reads CustomFunction records through the generic Repository base, which gets the database name
 * and the CustomFunctionID key column in the constructor. Each method hands its arguments straight
 * to a single base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CustomFunctionRepository : Repository<CustomFunction>
    {
        /// <summary>
        /// The second argument names the key column that the base class is given for this entity,
        /// and GetOne below takes a value of that key.
        /// </summary>
        public CustomFunctionRepository(string databaseName) : base(databaseName, "CustomFunctionID")
        {
        }

        public List<CustomFunction> GetAllFromCustomFunction()
        {
            return GetAll();
        }

        public CustomFunction GetCustomFunctionByCustomFunctionID(int customFunctionID)
        {
            return GetOne(customFunctionID);
        }

        /// <summary>
        /// iItemID, sItem, itemItemName, userUserName, iSearchUser, iRoleSearch, roleDescRpt name no column of CustomFunction, so they filter nothing.
        /// </summary>
        public List<CustomFunction> GetCustomFunctionSearch(int? iItemID, string sItem, string itemItemName, string userUserName, int? iSearchUser, int? iRoleSearch, string roleDescRpt)
        {
            // Search reads the anonymous object's property names as filter names, and those names
            // are the parameter names. Renaming a parameter therefore changes which column it
            // would be matched against.
            return Search(new { iItemID, sItem, itemItemName, userUserName, iSearchUser, iRoleSearch, roleDescRpt });
        }
    }
}
