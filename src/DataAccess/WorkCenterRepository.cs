/*
 * Reads WorkCenter records through the Repository base, keyed on WorkCenterID, with list-all,
 * fetch-by-id, a filter search and XML processing.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkCenterRepository : Repository<WorkCenter>
    {
        public WorkCenterRepository(string databaseName) : base(databaseName, "WorkCenterID")
        {
        }

        public List<WorkCenter> GetAllFromWorkCenter()
        {
            return GetAll();
        }

        public WorkCenter GetWorkCenterByWorkCenterID(int workCenterID)
        {
            return GetOne(workCenterID);
        }

        public List<WorkCenter> GetWorkCenterSearch(int? workCenterID, string workCenterName, int? intLocationID, string strRouting, int? previousWorkCenterID, int? intNextWorkCenterID, int? intWorkCenterTypeID, bool? active, int? intFlags, int? previousWorkCenterIDOp, int? nextWorkCenterIDOp, string actionRequired)
        {
            // The int- and str-prefixed arguments are renamed to bare keys: strRouting becomes
            // Routing and intNextWorkCenterID becomes NextWorkCenterID. previousWorkCenterID keeps
            // its name, so the previous and next ids reach Search with the same spelling.
            return Search(new { workCenterID, workCenterName, LocationID = intLocationID, Routing = strRouting, previousWorkCenterID, NextWorkCenterID = intNextWorkCenterID, WorkCenterTypeID = intWorkCenterTypeID, active, Flags = intFlags, previousWorkCenterIDOp, nextWorkCenterIDOp, actionRequired });
        }

        public List<WorkCenter> ProcessManyWorkCenterXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
