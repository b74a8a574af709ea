/*
 * Reads TrackingProcess records through the generic Repository base, keyed on TrackingProcessID,
 * by listing all rows, by key, or through a positional search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TrackingProcessRepository : Repository<TrackingProcess>
    {
        public TrackingProcessRepository(string databaseName) : base(databaseName, "TrackingProcessID")
        {
        }

        public List<TrackingProcess> GetAllFromTrackingProcess()
        {
            return GetAll();
        }

        public TrackingProcess GetTrackingProcessByTrackingProcessID(int trackingProcessID)
        {
            return GetOne(trackingProcessID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5 name no column of TrackingProcess, so they filter nothing.
        /// </summary>
        public List<TrackingProcess> GetTrackingProcessSearch(int? arg0, string arg1, int? arg2, int? arg3, int? arg4, string arg5)
        {
            // The arguments become members arg0 to arg5 in the order of the signature, so callers
            // must pass values in exactly that order.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5 });
        }
    }
}
