using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkCenterJobTrackingDetailRepository : Repository<WorkCenterJobTrackingDetail>
    {
        public WorkCenterJobTrackingDetailRepository(string databaseName) : base(databaseName, "WorkCenterJobTrackingDetailID")
        {
        }

        public List<WorkCenterJobTrackingDetail> GetAllFromWorkCenterJobTrackingDetail()
        {
            return GetAll();
        }

        public WorkCenterJobTrackingDetail GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailID(long workCenterJobTrackingDetailID)
        {
            return GetOne(workCenterJobTrackingDetailID);
        }

        /// <summary>
        /// intWorkCenterJobTrackingDetailID, intWorkCenterJobTrackingID, intStatusID name no column of WorkCenterJobTrackingDetail, so they filter nothing.
        /// </summary>
        public List<WorkCenterJobTrackingDetail> GetWorkCenterJobTrackingDetailSearch(long? workCenterJobTrackingDetailID, long? workCenterJobTrackingID, int? intWorkCenterJobTrackingDetailID, bool? isValid, int? intWorkCenterJobTrackingID, int? intStatusID, string actionRequired)
        {
            return Search(new { workCenterJobTrackingDetailID, workCenterJobTrackingID, intWorkCenterJobTrackingDetailID, isValid, intWorkCenterJobTrackingID, intStatusID, actionRequired });
        }

        public List<WorkCenterJobTrackingDetail> ProcessManyWorkCenterJobTrackingDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
