/*
 * Gives typed access to WorkOrderScheduleAction rows: a full list, lookup by key, a filtered
 * search and XML batch processing. Each one is handed straight to the Repository base, which is
 * set up with WorkOrderScheduleActionID as its key column.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkOrderScheduleActionRepository : Repository<WorkOrderScheduleAction>
    {
        public WorkOrderScheduleActionRepository(string databaseName) : base(databaseName, "WorkOrderScheduleActionID")
        {
        }

        public List<WorkOrderScheduleAction> GetAllFromWorkOrderScheduleAction()
        {
            return GetAll();
        }

        public WorkOrderScheduleAction GetWorkOrderScheduleActionByWorkOrderScheduleActionID(int workOrderScheduleActionID)
        {
            return GetOne(workOrderScheduleActionID);
        }

        /// <summary>
        /// test3, test4 name no column of WorkOrderScheduleAction, so they filter nothing.
        /// </summary>
        public List<WorkOrderScheduleAction> GetWorkOrderScheduleActionSearch(int? workOrderScheduleActionID, int? workOrderScheduleID, DateTime? executionDateTime, int? workOrderID, int? taskID, int? test3, int? test4, int? flags, string actionRequired)
        {
            // Each parameter becomes a property of the anonymous object under its own name.
            // Renaming a parameter here can detach it from the column it used to match.
            return Search(new { workOrderScheduleActionID, workOrderScheduleID, executionDateTime, workOrderID, taskID, test3, test4, flags, actionRequired });
        }

        public List<WorkOrderScheduleAction> ProcessManyWorkOrderScheduleActionXML(string xml)
        {
            // The raw XML string goes to the base unchanged; nothing is parsed in this class.
            return ProcessXML(xml);
        }
    }
}
