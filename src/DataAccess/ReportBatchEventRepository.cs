using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportBatchEventRepository : Repository<ReportBatchEvent>
    {
        public ReportBatchEventRepository(string databaseName) : base(databaseName, "ReportBatchEventID")
        {
        }

        public List<ReportBatchEvent> GetAllFromReportBatchEvent()
        {
            return GetAll();
        }

        public ReportBatchEvent GetReportBatchEventByReportBatchEventID(int reportBatchEventID)
        {
            return GetOne(reportBatchEventID);
        }

        /// <summary>
        /// owner, ownerID name no column of ReportBatchEvent, so they filter nothing.
        /// </summary>
        public List<ReportBatchEvent> GetReportBatchEventSearch(int? reportBatchEventID, string title, string description, int? divisionID, int? locationID, bool? active, int? reportingTemplateID, short? emailTemplateID, bool? showDetail, string owner, long? recordID, int? ownerID, int? createdByOp, int? belongsTo, string lastUpdatedOn)
        {
            return Search(new { reportBatchEventID, title, description, divisionID, locationID, active, reportingTemplateID, emailTemplateID, showDetail, owner, recordID, ownerID, createdByOp, belongsTo, lastUpdatedOn });
        }

        public List<ReportBatchEvent> ProcessManyReportBatchEventXML(string xml)
        {
            return ProcessXML(xml);
        }
    

        /// <summary>
        /// The XML batch, as in ProcessXML: records without a key are inserted, "Delete" deletes, the
        /// others are updated.
        /// </summary>
        public List<ReportBatchEvent> UpdateReportBatchEventsXML(string xml)
        {
            return ProcessXML(xml);
        }
}
}
