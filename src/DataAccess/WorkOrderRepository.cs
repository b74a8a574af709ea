using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkOrderRepository : Repository<WorkOrder>
    {
        public WorkOrderRepository(string databaseName) : base(databaseName, "WorkOrderID")
        {
        }

        public List<WorkOrder> GetAllFromWorkOrder()
        {
            return GetAll();
        }

        public WorkOrder GetWorkOrderByWorkOrderID(int workOrderID)
        {
            return GetOne(workOrderID);
        }

        /// <summary>
        /// p12, p4, p1, p14, p15, p8 name no column of WorkOrder, so they filter nothing.
        /// WorkOrderDataController.Search passes its slots by position only; the others are named
        /// by WorkOrderToNotificationDataController.Search, which reads the same layout (id, status,
        /// belongs-to and record id with their operators, active flag, flags, created by).
        /// </summary>
        public List<WorkOrder> GetWorkOrderSearch(int? p2, string p10, string p11, int? p3, bool? p0, string p12, int? p4, bool? p1, DateTime? p14, DateTime? p15, int? p8, int? p9, string p13)
        {
            return Search(new { WorkOrderID = p2, BelongsTo = p10, RecordID = p11, StatusID = p3, Active = p0, p12, p4, p1, p14, p15, p8, Flags = p9, CreatedBy = p13 });
        }

        public List<WorkOrder> ProcessManyWorkOrderXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
