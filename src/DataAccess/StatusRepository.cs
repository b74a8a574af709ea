/*
 * Reads Status rows through base methods and adds two lookups by another column: one sorts a
 * location's statuses in memory and keeps the lowest StatusID, the other can take a caller's
 * DbTransaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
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

        /// <summary>
        /// The first status of the location, by StatusID.
        /// </summary>
        public Status GetStatusByLocationID(int locationID)
        {
            // All of the location's rows are fetched first and then ordered; with StatusIDs 7, 3
            // and 9 the result is 3, and with no rows it is the default value.
            return GetManyWhere(new { locationID }).OrderBy(s => s.StatusID).FirstOrDefault();
        }

        public List<Status> GetStatusByStatusTypeID(int statusTypeID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { statusTypeID }, dbTransaction);
        }
    }
}
