using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class MillRepository : Repository<Mill>
    {
        public MillRepository(string databaseName) : base(databaseName, "MillID")
        {
        }

        public List<Mill> GetAllFromMill()
        {
            return GetAll();
        }

        public Mill GetMillByMillID(int millID)
        {
            return GetOne(millID);
        }
    }
}
