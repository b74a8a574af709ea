using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StatusRepository : Repository<Status>
    {
        public StatusRepository(string databaseName) : base(databaseName, "StatusID")
        {
        }

        public List<Status> GetAllFromStatus()
        {
            return GetAll();
        }

        public Status GetStatusByStatusID(int statusID)
        {
            return GetOne(statusID);
        }
    }
}
