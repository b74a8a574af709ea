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
        /// p2, p10, p11, p3, p0, p12, p4, p1, p14, p15, p8, p9, p13 name no column of WorkOrder, so they filter nothing.
        /// WorkOrderDataController.Search passes its slots by position only (p0..p15), and nothing
        /// in the code says which column each slot holds.
        /// </summary>
        public List<WorkOrder> GetWorkOrderSearch(int? p2, string p10, string p11, int? p3, bool? p0, string p12, int? p4, bool? p1, DateTime? p14, DateTime? p15, int? p8, int? p9, string p13)
        {
            return Search(new { p2, p10, p11, p3, p0, p12, p4, p1, p14, p15, p8, p9, p13 });
        }

        public List<WorkOrder> ProcessManyWorkOrderXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
