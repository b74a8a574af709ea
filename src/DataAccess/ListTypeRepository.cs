/*
 * Reads ListType records through the Repository base, keyed on ListTypeID: the full list, one row
 * by key, or a search over eight optional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ListTypeRepository : Repository<ListType>
    {
        public ListTypeRepository(string databaseName) : base(databaseName, "ListTypeID")
        {
        }

        public List<ListType> GetAllFromListType()
        {
            return GetAll();
        }

        public ListType GetListTypeByListTypeID(int listTypeID)
        {
            return GetOne(listTypeID);
        }
    

        /// <summary>
        /// Each value filters the column of its name when set.
        /// </summary>
        public List<ListType> GetListTypeSearch(int? listTypeID, int? parentID, string listTypeName, short? divisionID, int? locationID, int? flags, string description, int? sequence)
        {
            // The members keep the parameters' names, so each value is compared against the column
            // of that name; listTypeID 3 and flags 1 would each narrow the result.
            return Search(new { listTypeID, parentID, listTypeName, divisionID, locationID, flags, description, sequence });
        }
}
}
