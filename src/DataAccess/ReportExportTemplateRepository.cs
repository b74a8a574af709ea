/*
 * Gives typed access to ReportExportTemplate rows through the generic Repository base, with full
 * reads, a search, a key lookup and a many-row fetch. Unlike the caller-chosen field in some
 * sibling repositories, the many-row fetch always matches on ReportExportTemplateID. This class
 * has no XML batch method, and each method forwards in one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportExportTemplateRepository : Repository<ReportExportTemplate>
    {
        public ReportExportTemplateRepository(string databaseName) : base(databaseName, "ReportExportTemplateID")
        {
        }

        public List<ReportExportTemplate> GetAllFromReportExportTemplate()
        {
            return GetAll();
        }

        /// <summary>
        /// groupName, reportExportTemplateTypeID, priority, condition, flags, lastUpdatedBy, actionRequired, templatePath name no column of ReportExportTemplate, so they filter nothing.
        /// </summary>
        public List<ReportExportTemplate> GetReportExportTemplateSearch(int? reportExportTemplateID, string groupName, int? reportExportTemplateTypeID, int? priority, int? condition, int? flags, int? lastUpdatedBy, int? actionRequired, string templatePath)
        {
            // Each property takes its parameter's name, so renaming a parameter renames the value
            // the base receives.
            return Search(new { reportExportTemplateID, groupName, reportExportTemplateTypeID, priority, condition, flags, lastUpdatedBy, actionRequired, templatePath });
        }
    

        public ReportExportTemplate GetReportExportTemplateByID(int reportExportTemplateID)
        {
            // No check is made for a missing row; GetOne decides the result.
            return GetOne(reportExportTemplateID);
        }

        public List<ReportExportTemplate> GetManyReportExportTemplateByIDs(string xmlIDs)
        {
            // The field is fixed to "ReportExportTemplateID", so callers supply only the XML list
            // of IDs and cannot match on another column here.
            return GetManyByField(xmlIDs, "ReportExportTemplateID");
        }
}
}
