/*
 * Reads WorkCenterRouting records through the Repository base, keyed on WorkCenterRoutingID, with
 * list-all, fetch-by-id, a filter search and XML processing.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkCenterRoutingRepository : Repository<WorkCenterRouting>
    {
        public WorkCenterRoutingRepository(string databaseName) : base(databaseName, "WorkCenterRoutingID")
        {
        }

        public List<WorkCenterRouting> GetAllFromWorkCenterRouting()
        {
            return GetAll();
        }

        public WorkCenterRouting GetWorkCenterRoutingByWorkCenterRoutingID(int workCenterRoutingID)
        {
            return GetOne(workCenterRoutingID);
        }

        public List<WorkCenterRouting> GetWorkCenterRoutingSearch(int? workCenterRoutingID, int? workCenterID, int? workCenterTypeID, int? flags_multi, int? trackingProcessID, string routingName, int? locationID, int? routingStep, string digestCode, string analysisCode, int? flags, int? locationID_multi, int? routingStep_multi, string actionRequired)
        {
            // No argument is renamed, so each key is its parameter name. flags, locationID and
            // routingStep reach Search as separate keys from flags_multi, locationID_multi and
            // routingStep_multi.
            return Search(new { workCenterRoutingID, workCenterID, workCenterTypeID, flags_multi, trackingProcessID, routingName, locationID, routingStep, digestCode, analysisCode, flags, locationID_multi, routingStep_multi, actionRequired });
        }

        public List<WorkCenterRouting> ProcessManyWorkCenterRoutingXML(string xml)
        {
            // The XML string is passed to ProcessXML unchanged.
            return ProcessXML(xml);
        }
    }
}
