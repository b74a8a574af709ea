using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkOrderDetailRepository : Repository<WorkOrderDetail>
    {
        public WorkOrderDetailRepository(string databaseName) : base(databaseName, "WorkOrderDetailID")
        {
        }

        public List<WorkOrderDetail> GetAllFromWorkOrderDetail()
        {
            return GetAll();
        }

        public WorkOrderDetail GetWorkOrderDetailByWorkOrderDetailID(int workOrderDetailID)
        {
            return GetOne(workOrderDetailID);
        }

        /// <summary>
        /// p3, p0, p4, p5, p25, p26, p27, p28, p1, p6, p29, p7, p30, p2, p31, p32, p33, p34, p35, p36, p37, p38, p22, p23, p39 name no column of WorkOrderDetail, so they filter nothing.
        /// </summary>
        public List<WorkOrderDetail> GetWorkOrderDetailSearch(int? p3, decimal? p0, int? p4, int? p5, string p25, string p26, string p27, string p28, bool? p1, int? p6, string p29, int? p7, string p30, decimal? p2, string p31, string p32, string p33, string p34, string p35, string p36, string p37, string p38, int? p22, int? p23, string p39)
        {
            return Search(new { p3, p0, p4, p5, p25, p26, p27, p28, p1, p6, p29, p7, p30, p2, p31, p32, p33, p34, p35, p36, p37, p38, p22, p23, p39 });
        }

        public List<WorkOrderDetail> ProcessManyWorkOrderDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
