using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class OblavanSchedulerRepository : Repository<OblavanScheduler>
    {
        public OblavanSchedulerRepository(string databaseName) : base(databaseName, "OblavanSchedulerID")
        {
        }

        public List<OblavanScheduler> GetAllFromOblavanScheduler()
        {
            return GetAll();
        }

        public OblavanScheduler GetOblavanSchedulerByOblavanSchedulerID(int oblavanSchedulerID)
        {
            return GetOne(oblavanSchedulerID);
        }
    }
}
