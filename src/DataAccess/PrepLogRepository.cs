/*
 * Reads preparation log rows through the generic Repository base: by key, in full, by a filtered
 * search, or by a string of job ids. Each method forwards to a single base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PrepLogRepository : Repository<PrepLog>
    {
        public PrepLogRepository(string databaseName) : base(databaseName, "PrepLogID")
        {
        }

        public List<PrepLog> GetAllFromPrepLog()
        {
            return GetAll();
        }

        public PrepLog GetPrepLogByPrepLogID(int prepLogID)
        {
            return GetOne(prepLogID);
        }

        /// <summary>
        /// prepMethodID, srj, volume, clientSampleid, weightUnitId, weight name no column of PrepLog, so they filter nothing.
        /// </summary>
        public List<PrepLog> GetPrepLogSearch(int? prepMethodID, long? jobID, int? srj, string volume, int? clientSampleid, int? weightUnitId, string weight)
        {
            // jobID, a long, is the only argument that the note above leaves out.
            return Search(new { prepMethodID, jobID, srj, volume, clientSampleid, weightUnitId, weight });
        }

        public List<PrepLog> GetManyPrepLogsByJobIDs(string jobIDs)
        {
            // This matches the JobID field rather than the PrepLogID key. Unlike the other
            // id-string lookups, it takes no transaction argument.
            return GetManyByIDString("JobID", jobIDs);
        }
    }
}
