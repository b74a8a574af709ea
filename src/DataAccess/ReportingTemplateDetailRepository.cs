/*
 * Gives typed access to ReportingTemplateDetail rows through the generic Repository base. Reads go
 * to GetAll, GetOne or Search, XML batches go to ProcessXML, and one delete goes to RemoveWhere
 * keyed on the parent template. The search and the delete both use the name ReportingTemplateID,
 * so they pick out the same rows for a given template ID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportingTemplateDetailRepository : Repository<ReportingTemplateDetail>
    {
        public ReportingTemplateDetailRepository(string databaseName) : base(databaseName, "ReportingTemplateDetailID")
        {
        }

        public List<ReportingTemplateDetail> GetAllFromReportingTemplateDetail()
        {
            return GetAll();
        }

        public ReportingTemplateDetail GetReportingTemplateDetailByReportingTemplateDetailID(int reportingTemplateDetailID)
        {
            // The result for a missing ID is GetOne's.
            return GetOne(reportingTemplateDetailID);
        }

        /// <summary>
        /// searchOption4, searchType4, searchOption5, searchOption6, searchOption7, searchOption8, searchType, searchType8, searchType6, searchOption9 name no column of ReportingTemplateDetail, so they filter nothing.
        /// </summary>
        public List<ReportingTemplateDetail> GetReportingTemplateDetailSearch(int? reportTemplateDetailID, int? reportTemplateDetailReportTemplateID, string searchOption4, short? searchType4, string searchOption5, string searchOption6, string searchOption7, string searchOption8, int? searchType, int? searchType8, int? searchType6, string searchOption9)
        {
            // The first two arguments are renamed in the anonymous object, so the base receives
            // ReportingTemplateDetailID and ReportingTemplateID and not the parameter names. The
            // remaining ten keep their parameter names.
            return Search(new { ReportingTemplateDetailID = reportTemplateDetailID, ReportingTemplateID = reportTemplateDetailReportTemplateID, searchOption4, searchType4, searchOption5, searchOption6, searchOption7, searchOption8, searchType, searchType8, searchType6, searchOption9 });
        }

        public List<ReportingTemplateDetail> ProcessManyReportingTemplateDetailXML(string xml)
        {
            // The XML is forwarded to ProcessXML unchanged.
            return ProcessXML(xml);
        }
    

        /// <summary>
        /// This filters on ReportingTemplateID, the parent template, not on this table's key, and
        /// returns nothing, so callers get no count of removed rows.
        /// </summary>
        public void DeleteByReportTemplateID(int reportingTemplateID)
        {
            RemoveWhere(new { ReportingTemplateID = reportingTemplateID });
        }
}
}
