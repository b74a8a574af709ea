/*
 * Reads and searches OblavanScheduler records over the generic Repository base, keyed by an int
 * "OblavanSchedulerID".
 */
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
            // GetOne receives an int here, while the other Oblavan repositories in this namespace
            // pass long ids.
            return GetOne(oblavanSchedulerID);
        }

        /// <summary>
        /// taskID, comments, createdBy, lastUpdatedBy, frequency, shiftType and type name no column
        /// of OblavanScheduler, so they filter nothing.
        /// </summary>
        public List<OblavanScheduler> GetOblavanSchedulerSearch(bool? active, int? oblavanSchedulerID, int? taskID, string comments, string createdBy, string lastUpdatedBy, int? frequency, int? shiftType, string type)
        {
            // Only active and oblavanSchedulerID fall outside the list above. Both are nullable,
            // and a null one is still sent as a member of the object.
            return Search(new { active, oblavanSchedulerID, taskID, comments, createdBy, lastUpdatedBy, frequency, shiftType, type });
        }
    }
}
