/*
 * Reads and searches JobFieldTemplate records through the generic repository base, whose id column
 * is JobFieldTemplateID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobFieldTemplateRepository : Repository<JobFieldTemplate>
    {
        /// <summary>
        /// The base gets JobFieldTemplateID as the id column, so
        /// GetJobFieldTemplateByJobFieldTemplateID can hand its id straight to GetOne.
        /// </summary>
        public JobFieldTemplateRepository(string databaseName) : base(databaseName, "JobFieldTemplateID")
        {
        }

        public List<JobFieldTemplate> GetAllFromJobFieldTemplate()
        {
            return GetAll();
        }

        public JobFieldTemplate GetJobFieldTemplateByJobFieldTemplateID(int jobFieldTemplateID)
        {
            return GetOne(jobFieldTemplateID);
        }

        /// <summary>
        /// jobTemplateID, fieldLabel, createdOnTime, systemVariable, hideColumn, mandatory, importOrder, minimumColumns, templateComponent name no column of JobFieldTemplate, so they filter nothing.
        /// </summary>
        public List<JobFieldTemplate> GetJobFieldTemplateSearch(int? jobFieldTemplateID, int? jobTemplateID, string fieldLabel, string createdOnTime, string systemVariable, bool? hideColumn, bool? mandatory, int? importOrder, int? minimumColumns, string templateComponent)
        {
            // jobFieldTemplateID is the only value in this object that names a column, so it alone
            // can narrow the result; the other nine travel by name and change nothing.
            return Search(new { jobFieldTemplateID, jobTemplateID, fieldLabel, createdOnTime, systemVariable, hideColumn, mandatory, importOrder, minimumColumns, templateComponent });
        }
    }
}
