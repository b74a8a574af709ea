/*
 * Reads NotificationQueue rows through the generic Repository base keyed on NotificationQueueID.
 * It also searches those rows and passes XML on to ProcessXML, each through one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NotificationQueueRepository : Repository<NotificationQueue>
    {
        public NotificationQueueRepository(string databaseName) : base(databaseName, "NotificationQueueID")
        {
        }

        public List<NotificationQueue> GetAllFromNotificationQueue()
        {
            return GetAll();
        }

        public NotificationQueue GetNotificationQueueByNotificationQueueID(long notificationQueueID)
        {
            return GetOne(notificationQueueID);
        }

        /// <summary>
        /// iD and notificationQueueID both filter the key, notificationQueueID when iD is not given.
        /// active names no column of NotificationQueue, so it filters nothing.
        /// </summary>
        public List<NotificationQueue> GetNotificationQueueSearch(long? iD, int? notificationQueueID, string belongsTo, string recordID, int? subscriptionID, bool? active, int? status, int? isPassed, int? flags, string evaluatedResult)
        {
            // The cast to object lets ?? combine a long? and an int?: a null iD becomes a null
            // reference, so notificationQueueID is used instead. For example, iD 5 with
            // notificationQueueID 7 gives NotificationQueueID = 5 as a long; iD null with 7 gives
            // 7; both null give null. The other properties take their parameter names.
            return Search(new { NotificationQueueID = (object)iD ?? notificationQueueID, belongsTo, recordID, subscriptionID, active, status, isPassed, flags, evaluatedResult });
        }

        public List<NotificationQueue> ProcessManyNotificationQueueXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
