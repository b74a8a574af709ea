/*
 * Gives typed access to ReportingTemplate rows through the generic Repository base. Full reads,
 * key lookup and search each make one call to GetAll, GetOne or Search, and XML batches go to
 * ProcessXML. The search renames its first argument to the key column name, and the class holds no
 * state of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportingTemplateRepository : Repository<ReportingTemplate>
    {
        public ReportingTemplateRepository(string databaseName) : base(databaseName, "ReportingTemplateID")
        {
        }

        public List<ReportingTemplate> GetAllFromReportingTemplate()
        {
            return GetAll();
        }

        public ReportingTemplate GetReportingTemplateByReportingTemplateID(int reportingTemplateID)
        {
            // Nothing is checked here; a missing ID gets whatever GetOne returns.
            return GetOne(reportingTemplateID);
        }

        /// <summary>
        /// searchType6, searchType, searchType1, searchType2, searchType9, searchType10, searchOption4, searchOption13 name no column of ReportingTemplate, so they filter nothing.
        /// </summary>
        public List<ReportingTemplate> GetReportingTemplateSearch(int? reportTemplateID, string reportTemplateName, string reportTemplateDescription, short? divisionID, int? locationID, int? clientID, int? productID, int? gradeID, int? layoutID, int? languageID, bool? active, string defaultTitle, int? searchType6, int? searchType, int? searchType1, int? searchType2, int? searchType9, int? searchType10, string searchOption4, string searchOption13)
        {
            // Only the first argument is renamed, so the base receives ReportingTemplateID; the
            // other nineteen keep their camelCase parameter names. divisionID is a short?, and a
            // null argument still appears as a property.
            return Search(new { ReportingTemplateID = reportTemplateID, reportTemplateName, reportTemplateDescription, divisionID, locationID, clientID, productID, gradeID, layoutID, languageID, active, defaultTitle, searchType6, searchType, searchType1, searchType2, searchType9, searchType10, searchOption4, searchOption13 });
        }

        public List<ReportingTemplate> ProcessManyReportingTemplateXML(string xml)
        {
            // ProcessXML receives the XML text unchanged, and its list is returned.
            return ProcessXML(xml);
        }
    }
}
