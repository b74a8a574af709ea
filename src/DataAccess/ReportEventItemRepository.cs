/*
 * Gives typed access to ReportEventItem rows through the generic Repository base. Besides GetAll,
 * GetOne and Search, it offers a many-row fetch through GetManyByField and a batch entry point
 * through ProcessXML. Each method is a single forwarding call, so all matching, mapping and
 * writing happen in the base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportEventItemRepository : Repository<ReportEventItem>
    {
        public ReportEventItemRepository(string databaseName) : base(databaseName, "ReportEventItemID")
        {
        }

        public List<ReportEventItem> GetAllFromReportEventItem()
        {
            return GetAll();
        }

        public List<ReportEventItem> GetManyReportEventItemByIDs(string xmlFields, string searchField)
        {
            // Both strings are forwarded unchanged, so the caller chooses the field to match.
            // Despite the method name, nothing here limits searchField to the ID column.
            return GetManyByField(xmlFields, searchField);
        }

        public ReportEventItem GetReportEventItemByReportEventItemID(int reportEventItemID)
        {
            // No check is made for a missing row; the result is GetOne's.
            return GetOne(reportEventItemID);
        }

        /// <summary>
        /// selectedSamples, lastUpdatedByID, dictionaryName name no column of ReportEventItem, so they filter nothing.
        /// </summary>
        public List<ReportEventItem> GetReportEventItemSearch(int? reportEventID, int? reportBatchEventID, int? recordID, string belongsTo, long? selectedSamples, int? flags, int? lastUpdatedByID, int? reportEventItemID, string dictionaryName)
        {
            // reportEventItemID sits eighth among the arguments, not first; the base receives each
            // value under its parameter name, whatever the order.
            return Search(new { reportEventID, reportBatchEventID, recordID, belongsTo, selectedSamples, flags, lastUpdatedByID, reportEventItemID, dictionaryName });
        }

        public List<ReportEventItem> ProcessManyReportEventItemXML(string xml)
        {
            // The XML text is handed to ProcessXML as is.
            return ProcessXML(xml);
        }
    }
}
