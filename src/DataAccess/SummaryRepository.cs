using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary rows, read by date range, client, location and job type.
    /// </summary>
    public class SummaryRepository : Repository<Summary>
    {
        public SummaryRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// The rows dated from startDate to endDate, both included, of the clients in clientid
        /// (comma-separated ids; null or empty: every client).
        /// </summary>
        public List<Summary> Search(DateTime startDate, DateTime endDate, string clientid)
        {
            List<int> clients = Ids(clientid);
            return GetAll().Where(s => s.SummaryDate >= startDate && s.SummaryDate <= endDate
                && (clients.Count == 0 || (s.ClientID.HasValue && clients.Contains(s.ClientID.Value)))).ToList();
        }

        /// <summary>
        /// As the search above, of one location and of the job types in jobTypeIDs
        /// (comma-separated; empty: every job type).
        /// </summary>
        public List<Summary> Search(DateTime startDate, DateTime endDate, string clientid, int locationID, string jobTypeIDs = "")
        {
            List<int> jobTypes = Ids(jobTypeIDs);
            return Search(startDate, endDate, clientid).Where(s => s.LocationID == locationID
                && (jobTypes.Count == 0 || (s.JobTypeID.HasValue && jobTypes.Contains(s.JobTypeID.Value)))).ToList();
        }

        private static List<int> Ids(string ids)
        {
            return SplitList(ids).Select(int.Parse).ToList();
        }
    }
}
