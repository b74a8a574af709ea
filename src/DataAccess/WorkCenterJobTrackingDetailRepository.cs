/*
 * Reads WorkCenterJobTrackingDetail records through the Repository base, keyed on
 * WorkCenterJobTrackingDetailID, with list-all, fetch-by-id, a filter search and XML processing.
 */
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
        /// The int id slots filter WorkCenterJobTrackingDetailID and WorkCenterJobTrackingID when
        /// the long ones are not given.
        /// </summary>
        public List<WorkCenterJobTrackingDetail> GetWorkCenterJobTrackingDetailSearch(long? workCenterJobTrackingDetailID, long? workCenterJobTrackingID, int? intWorkCenterJobTrackingDetailID, bool? isValid, int? intWorkCenterJobTrackingID, int? intStatusID, string actionRequired)
        {
            // The ?? operator takes the long id when it is given and otherwise the int one, lifted
            // to long?. For example, a null long with int 5 gives the key
            // WorkCenterJobTrackingDetailID = 5, and a long of 9 with int 5 gives 9. intStatusID
            // goes in as StatusID, and the remaining arguments keep their names.
            return Search(new { WorkCenterJobTrackingDetailID = workCenterJobTrackingDetailID ?? intWorkCenterJobTrackingDetailID, WorkCenterJobTrackingID = workCenterJobTrackingID ?? intWorkCenterJobTrackingID, isValid, StatusID = intStatusID, actionRequired });
        }

        public List<WorkCenterJobTrackingDetail> ProcessManyWorkCenterJobTrackingDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
