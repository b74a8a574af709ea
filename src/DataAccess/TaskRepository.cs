/*
 * Reads Task records through the generic Repository base, keyed on TaskID. It also saves XML
 * batches of tasks through ProcessXML.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TaskRepository : Repository<Task>
    {
        public TaskRepository(string databaseName) : base(databaseName, "TaskID")
        {
        }

        public List<Task> GetAllFromTask()
        {
            return GetAll();
        }

        public Task GetTaskByTaskID(int taskID)
        {
            return GetOne(taskID);
        }

        /// <summary>
        /// gActionRequired, gTaskID, gCategory, gCreatedOn, gType, gLastUpdatedOn name no column of Task, so they filter nothing.
        /// </summary>
        public List<Task> GetTaskSearch(short? divisionID, object gActionRequired, object gTaskID, bool? active, int? gCategory, object gCreatedOn, int? flags, int? gType, string gLastUpdatedOn)
        {
            // The anonymous object keeps each parameter's name and declared type; object-typed
            // arguments pass through as object.
            return Search(new { divisionID, gActionRequired, gTaskID, active, gCategory, gCreatedOn, flags, gType, gLastUpdatedOn });
        }

        public List<Task> ProcessManyTaskXML(string xml)
        {
            // No transaction argument is passed, so this batch cannot join a caller's transaction.
            return ProcessXML(xml);
        }
    }
}
