/*
 * Gives typed access to ReportEvent rows through the generic Repository base. Full reads, key
 * lookup and search each make one call to GetAll, GetOne or Search, and ProcessManyReportEventXML
 * forwards an XML batch to ProcessXML. No state lives in this class beyond what the constructor
 * hands the base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportEventRepository : Repository<ReportEvent>
    {
        public ReportEventRepository(string databaseName) : base(databaseName, "ReportEventID")
        {
        }

        public List<ReportEvent> GetAllFromReportEvent()
        {
            return GetAll();
        }

        public ReportEvent GetReportEventByReportEventID(int reportEventID)
        {
            // This is the key lookup; the search below has no reportEventID argument.
            return GetOne(reportEventID);
        }

        /// <summary>
        /// belongsToID, isActive, selectedSamples, customerID, createdByID, lastUpdatedByID, nextReportNumbers name no column of ReportEvent, so they filter nothing.
        /// </summary>
        public List<ReportEvent> GetReportEventSearch(int? reportBatchEventID, int? belongsToID, string title, string description, string reportType, int? reportingTemplateID, int? jobReportsID, bool? isActive, string selectedSamples, long? recordID, int? customerID, int? createdByID, int? lastUpdatedByID, string nextReportNumbers)
        {
            // selectedSamples is a string here (a long? in ReportEventItem's search), and it
            // reaches the base as given, under its parameter name like every other argument.
            return Search(new { reportBatchEventID, belongsToID, title, description, reportType, reportingTemplateID, jobReportsID, isActive, selectedSamples, recordID, customerID, createdByID, lastUpdatedByID, nextReportNumbers });
        }

        public List<ReportEvent> ProcessManyReportEventXML(string xml)
        {
            // The XML text goes straight to ProcessXML.
            return ProcessXML(xml);
        }
    }
}
