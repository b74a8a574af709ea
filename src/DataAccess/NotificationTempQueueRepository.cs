/*
 * Reads NotificationTempQueue rows through the generic Repository base keyed on
 * NotificationTempQueueID. It searches them with a ten-value filter and forwards XML to
 * ProcessXML, returning whatever list each base call produces.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NotificationTempQueueRepository : Repository<NotificationTempQueue>
    {
        public NotificationTempQueueRepository(string databaseName) : base(databaseName, "NotificationTempQueueID")
        {
        }

        public List<NotificationTempQueue> GetAllFromNotificationTempQueue()
        {
            return GetAll();
        }

        public NotificationTempQueue GetNotificationTempQueueByNotificationTempQueueID(int notificationTempQueueID)
        {
            return GetOne(notificationTempQueueID);
        }

        /// <summary>
        /// active name no column of NotificationTempQueue, so they filter nothing.
        /// </summary>
        public List<NotificationTempQueue> GetNotificationTempQueueSearch(int? notificationTempQueueID, string notificationCategoryName, string notificationTriggerName, string belongsTo, string recordID, bool? active, int? notificationTempQueueIDOp, int? isProcessing, int? flags, string actionRequired)
        {
            // All ten arguments go into the filter object under their own names, nulls included.
            // notificationTempQueueIDOp travels beside notificationTempQueueID as a separate
            // property, and Search decides how it is read.
            return Search(new { notificationTempQueueID, notificationCategoryName, notificationTriggerName, belongsTo, recordID, active, notificationTempQueueIDOp, isProcessing, flags, actionRequired });
        }

        public List<NotificationTempQueue> ProcessManyNotificationTempQueueXML(string xml)
        {
            // Only the XML is passed, with no transaction argument.
            return ProcessXML(xml);
        }
    }
}
