/*
 * Reads, searches and batch-processes WorkOrderScheduleDetail rows. Each method forwards its
 * arguments unchanged to the Repository base, which is built with WorkOrderScheduleDetailID as the
 * key column. Searching takes 28 optional filters and passes them as one anonymous object whose
 * property names must line up with columns.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkOrderScheduleDetailRepository : Repository<WorkOrderScheduleDetail>
    {
        /// <summary>
        /// WorkOrderScheduleDetailID is the key column the base uses for GetOne.
        /// </summary>
        public WorkOrderScheduleDetailRepository(string databaseName) : base(databaseName, "WorkOrderScheduleDetailID")
        {
        }

        public List<WorkOrderScheduleDetail> GetAllFromWorkOrderScheduleDetail()
        {
            return GetAll();
        }

        public WorkOrderScheduleDetail GetWorkOrderScheduleDetailByWorkOrderScheduleDetailID(int workOrderScheduleDetailID)
        {
            return GetOne(workOrderScheduleDetailID);
        }

        /// <summary>
        /// sendWarningEmail2, test20, test21 name no column of WorkOrderScheduleDetail, so they filter nothing.
        /// </summary>
        public List<WorkOrderScheduleDetail> GetWorkOrderScheduleDetailSearch(int? workOrderScheduleDetailID, string belongsTo, string recordID, bool? isDisabled, DateTime? lastUpdatedOn, string isDisabledBy, string taskCategory, decimal? cost, string taskToPerform, int? frequency, int? warningPeriod, int? gracePeriod, int? warningGracePeriod, string sendWarningEmail2, DateTime? nextEventDate, string repetitionSetting, int? maxRuns, int? repetitionTypeID, bool? sendWarningEmail, int? flags, DateTime? createdOn, DateTime? endDateTime, DateTime? startDateTime, DateTime? isDisabledOn, DateTime? lastRunAt, int? test20, int? test21, string actionRequired)
        {
            // The 28 parameters become 28 properties of one anonymous object, and Search reads
            // them by name rather than by position. Reordering the parameters therefore changes
            // only callers that pass arguments positionally, while renaming one changes which
            // column it can match. Both sendWarningEmail and sendWarningEmail2 are sent.
            return Search(new { workOrderScheduleDetailID, belongsTo, recordID, isDisabled, lastUpdatedOn, isDisabledBy, taskCategory, cost, taskToPerform, frequency, warningPeriod, gracePeriod, warningGracePeriod, sendWarningEmail2, nextEventDate, repetitionSetting, maxRuns, repetitionTypeID, sendWarningEmail, flags, createdOn, endDateTime, startDateTime, isDisabledOn, lastRunAt, test20, test21, actionRequired });
        }

        public List<WorkOrderScheduleDetail> ProcessManyWorkOrderScheduleDetailXML(string xml)
        {
            // The XML string is forwarded unchanged; any parsing happens in the base.
            return ProcessXML(xml);
        }
    }
}
