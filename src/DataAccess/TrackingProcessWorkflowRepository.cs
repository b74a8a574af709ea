/*
 * Reads TrackingProcessWorkflow records through the generic Repository base, keyed on
 * TrackingProcessWorkflowID, by listing all rows, by key, or through a positional search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TrackingProcessWorkflowRepository : Repository<TrackingProcessWorkflow>
    {
        /// <summary>
        /// The second argument names the key column that the base class matches for single-row
        /// reads.
        /// </summary>
        public TrackingProcessWorkflowRepository(string databaseName) : base(databaseName, "TrackingProcessWorkflowID")
        {
        }

        public List<TrackingProcessWorkflow> GetAllFromTrackingProcessWorkflow()
        {
            return GetAll();
        }

        public TrackingProcessWorkflow GetTrackingProcessWorkflowByTrackingProcessWorkflowID(int trackingProcessWorkflowID)
        {
            return GetOne(trackingProcessWorkflowID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3 name no column of TrackingProcessWorkflow, so they filter nothing.
        /// </summary>
        public List<TrackingProcessWorkflow> GetTrackingProcessWorkflowSearch(int? arg0, int? arg1, int? arg2, string arg3)
        {
            // The members arg0 to arg3 follow the signature order, so callers must keep that
            // order.
            return Search(new { arg0, arg1, arg2, arg3 });
        }
    }
}
