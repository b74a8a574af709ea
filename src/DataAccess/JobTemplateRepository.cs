/*
 * Reads JobTemplate rows through the Repository base: every row, one row by its id, and a search
 * that forwards fourteen named values as one anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTemplateRepository : Repository<JobTemplate>
    {
        public JobTemplateRepository(string databaseName) : base(databaseName, "JobTemplateID")
        {
        }

        public List<JobTemplate> GetAllFromJobTemplate()
        {
            return GetAll();
        }

        public JobTemplate GetJobTemplateByJobTemplateID(int jobTemplateID)
        {
            return GetOne(jobTemplateID);
        }

        /// <summary>
        /// fieldColImportOrder, fieldMaxLength, templateName, description, hideDate, importStyle, minimumColumns, version, createdBy, delimiterChar, fieldType, headerRowIndex, createdOn name no column of JobTemplate, so they filter nothing.
        /// </summary>
        public List<JobTemplate> GetJobTemplateSearch(int? jobTemplateID, int? fieldColImportOrder, int? fieldMaxLength, string templateName, string description, bool? hideDate, bool? importStyle, int? minimumColumns, string version, int? createdBy, int? delimiterChar, int? fieldType, int? headerRowIndex, string createdOn)
        {
            // The summary leaves only jobTemplateID unlisted, so it is the one filter that
            // applies. createdOn arrives as a string rather than a DateTime, and it matches no
            // column either way.
            return Search(new { jobTemplateID, fieldColImportOrder, fieldMaxLength, templateName, description, hideDate, importStyle, minimumColumns, version, createdBy, delimiterChar, fieldType, headerRowIndex, createdOn });
        }
    }
}
