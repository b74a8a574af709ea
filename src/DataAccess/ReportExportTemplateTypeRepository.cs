/*
 * Gives typed access to ReportExportTemplateType rows through the generic Repository base. It
 * offers a full read, a search, a key lookup and a many-row fetch. The fetch always matches on
 * ReportExportTemplateTypeID instead of taking a field from the caller. Each method is one
 * forwarding call with an unchanged result.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportExportTemplateTypeRepository : Repository<ReportExportTemplateType>
    {
        public ReportExportTemplateTypeRepository(string databaseName) : base(databaseName, "ReportExportTemplateTypeID")
        {
        }

        public List<ReportExportTemplateType> GetAllFromReportExportTemplateType()
        {
            return GetAll();
        }

        /// <summary>
        /// name, priority, condition, flags, lastUpdatedBy, actionRequired, description name no column of ReportExportTemplateType, so they filter nothing.
        /// </summary>
        public List<ReportExportTemplateType> GetReportExportTemplateTypeSearch(int? reportExportTemplateTypeID, string name, int? priority, int? condition, int? flags, int? lastUpdatedBy, int? actionRequired, string description)
        {
            // Property names come from the parameter names (name, priority and so on), so a
            // parameter rename changes what the base gets.
            return Search(new { reportExportTemplateTypeID, name, priority, condition, flags, lastUpdatedBy, actionRequired, description });
        }
    

        public ReportExportTemplateType GetReportExportTemplateTypeByID(int reportExportTemplateTypeID)
        {
            // An unknown ID gives whatever GetOne returns.
            return GetOne(reportExportTemplateTypeID);
        }

        public List<ReportExportTemplateType> GetManyReportExportTemplateTypeByIDs(string xmlIDs)
        {
            // Only the XML list of IDs comes from the caller; the match field is the fixed string
            // "ReportExportTemplateTypeID".
            return GetManyByField(xmlIDs, "ReportExportTemplateTypeID");
        }
}
}
