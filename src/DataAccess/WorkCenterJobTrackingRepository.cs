/*
 * Reads WorkCenterJobTracking records through the Repository base, keyed on
 * WorkCenterJobTrackingID, with list-all, fetch-by-id, a filter search and XML processing.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkCenterJobTrackingRepository : Repository<WorkCenterJobTracking>
    {
        public WorkCenterJobTrackingRepository(string databaseName) : base(databaseName, "WorkCenterJobTrackingID")
        {
        }

        public List<WorkCenterJobTracking> GetAllFromWorkCenterJobTracking()
        {
            return GetAll();
        }

        public WorkCenterJobTracking GetWorkCenterJobTrackingByWorkCenterJobTrackingID(long workCenterJobTrackingID)
        {
            return GetOne(workCenterJobTrackingID);
        }

        public List<WorkCenterJobTracking> GetWorkCenterJobTrackingSearch(long? workCenterJobTrackingID, int? intWorkCenterTypeID, int? intWorkCenterID, int? intWorkCenterRoutingID, int? intAnalysisLocationID, long? jobID, string connectingString, int? sequence, bool? isValid, int? workCenterJobTrackingIDOp, int? workCenterTypeIDOp, string actionRequired)
        {
            // The int-prefixed arguments are renamed to bare keys, so intWorkCenterID becomes
            // WorkCenterID. workCenterJobTrackingID, jobID, connectingString, sequence, isValid,
            // the Op-suffixed arguments and actionRequired keep their parameter names.
            return Search(new { workCenterJobTrackingID, WorkCenterTypeID = intWorkCenterTypeID, WorkCenterID = intWorkCenterID, WorkCenterRoutingID = intWorkCenterRoutingID, AnalysisLocationID = intAnalysisLocationID, jobID, connectingString, sequence, isValid, workCenterJobTrackingIDOp, workCenterTypeIDOp, actionRequired });
        }

        public List<WorkCenterJobTracking> ProcessManyWorkCenterJobTrackingXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
