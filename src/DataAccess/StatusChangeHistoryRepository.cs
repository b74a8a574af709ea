/*
 * Reads StatusChangeHistory rows through Repository<StatusChangeHistory> base methods, keyed by
 * the StatusChangeHistoryID name; System is imported only for the DateTime? search parameter.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StatusChangeHistoryRepository : Repository<StatusChangeHistory>
    {
        public StatusChangeHistoryRepository(string databaseName) : base(databaseName, "StatusChangeHistoryID")
        {
        }

        public List<StatusChangeHistory> GetAllFromStatusChangeHistory()
        {
            return GetAll();
        }

        public StatusChangeHistory GetStatusChangeHistoryByStatusChangeHistoryID(int statusChangeHistoryID)
        {
            // GetOne receives an int ID here, while the search below takes the same ID as long?.
            return GetOne(statusChangeHistoryID);
        }

        /// <summary>
        /// searchActionInt, searchActionString, searchCreatedBy, searchPageNumber, searchPageSize, searchLastUpdateBy, searchDateChanged, searchWorkflowStepID, searchWorkflowStepStatusID, searchSortColumn name no column of StatusChangeHistory, so they filter nothing.
        /// </summary>
        public List<StatusChangeHistory> GetStatusChangeHistorySearch(int? searchActionInt, string searchActionString, long? statusChangeHistoryID, string searchCreatedBy, int? searchPageNumber, int? searchPageSize, string searchLastUpdateBy, DateTime? searchDateChanged, int? searchWorkflowStepID, int? searchWorkflowStepStatusID, string searchSortColumn)
        {
            // statusChangeHistoryID is the one value of the eleven that is missing from the
            // summary's list; all eleven still travel in the anonymous object under their
            // parameter names.
            return Search(new { searchActionInt, searchActionString, statusChangeHistoryID, searchCreatedBy, searchPageNumber, searchPageSize, searchLastUpdateBy, searchDateChanged, searchWorkflowStepID, searchWorkflowStepStatusID, searchSortColumn });
        }
    }
}
