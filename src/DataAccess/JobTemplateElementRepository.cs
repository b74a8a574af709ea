/*
 * Reads JobTemplateElement rows through the Repository base: every row, one row by its id, and a
 * search that forwards eleven named values as one anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTemplateElementRepository : Repository<JobTemplateElement>
    {
        public JobTemplateElementRepository(string databaseName) : base(databaseName, "JobTemplateElementID")
        {
        }

        public List<JobTemplateElement> GetAllFromJobTemplateElement()
        {
            return GetAll();
        }

        public JobTemplateElement GetJobTemplateElementByJobTemplateElementID(int jobTemplateElementID)
        {
            return GetOne(jobTemplateElementID);
        }

        /// <summary>
        /// jobTemplateID, minVal, batchWorklistElementOrder, defaultPriorityInteger, templateClientCaption, elementLongName, defaultPriorities, instrumentTemplateMapID, templateElementType, testMethodVersion name no column of JobTemplateElement, so they filter nothing.
        /// </summary>
        public List<JobTemplateElement> GetJobTemplateElementSearch(int? jobTemplateElementID, int? jobTemplateID, int? minVal, int? batchWorklistElementOrder, string defaultPriorityInteger, string templateClientCaption, string elementLongName, string defaultPriorities, int? instrumentTemplateMapID, int? templateElementType, string testMethodVersion)
        {
            // The summary lists every value except jobTemplateElementID, so that is the one value
            // that can narrow the result. jobTemplateID, though it names a related id, does not.
            return Search(new { jobTemplateElementID, jobTemplateID, minVal, batchWorklistElementOrder, defaultPriorityInteger, templateClientCaption, elementLongName, defaultPriorities, instrumentTemplateMapID, templateElementType, testMethodVersion });
        }
    }
}
