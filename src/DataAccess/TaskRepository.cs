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
        /// gDivisionID, gActionRequired, gTaskID, gActive, gCategory, gCreatedOn, gFlags, gType, gLastUpdatedOn name no column of Task, so they filter nothing.
        /// </summary>
        public List<Task> GetTaskSearch(short? gDivisionID, object gActionRequired, object gTaskID, bool? gActive, int? gCategory, object gCreatedOn, int? gFlags, int? gType, string gLastUpdatedOn)
        {
            return Search(new { gDivisionID, gActionRequired, gTaskID, gActive, gCategory, gCreatedOn, gFlags, gType, gLastUpdatedOn });
        }

        public List<Task> ProcessManyTaskXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
