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
    }
}
