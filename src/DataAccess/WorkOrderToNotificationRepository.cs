/*
 * Lists, looks up, searches and batch-processes WorkOrderToNotification rows. Every method is a
 * direct call into the Repository base, which is configured with WorkOrderToNotificationID as its
 * key column.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkOrderToNotificationRepository : Repository<WorkOrderToNotification>
    {
        public WorkOrderToNotificationRepository(string databaseName) : base(databaseName, "WorkOrderToNotificationID")
        {
        }

        public List<WorkOrderToNotification> GetAllFromWorkOrderToNotification()
        {
            return GetAll();
        }

        public WorkOrderToNotification GetWorkOrderToNotificationByWorkOrderToNotificationID(int workOrderToNotificationID)
        {
            return GetOne(workOrderToNotificationID);
        }

        /// <summary>
        /// test1, test5 name no column of WorkOrderToNotification, so they filter nothing.
        /// </summary>
        public List<WorkOrderToNotification> GetWorkOrderToNotificationSearch(int? workOrderToNotificationID, string belongsTo, string recordID, int? statusID, string detail, int? test1, bool? active, int? test5, int? flags, string createdBy)
        {
            // The ten filters are sent as properties named after the parameters, in declaration
            // order. The base matches them to columns by those names.
            return Search(new { workOrderToNotificationID, belongsTo, recordID, statusID, detail, test1, active, test5, flags, createdBy });
        }

        public List<WorkOrderToNotification> ProcessManyWorkOrderToNotificationXML(string xml)
        {
            // The XML is passed on as received.
            return ProcessXML(xml);
        }
    }
}
