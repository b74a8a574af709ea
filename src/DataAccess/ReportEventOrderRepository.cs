/*
 * Gives typed access to ReportEventOrder rows through the generic Repository base. It offers full
 * reads, a key lookup, a caller-chosen field match through GetManyByField, a search and an XML
 * batch through ProcessXML. Each of these is one forwarding call with its result returned
 * unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportEventOrderRepository : Repository<ReportEventOrder>
    {
        public ReportEventOrderRepository(string databaseName) : base(databaseName, "ReportEventOrderID")
        {
        }

        public List<ReportEventOrder> GetAllFromReportEventOrder()
        {
            return GetAll();
        }

        public List<ReportEventOrder> GetManyReportEventOrderByIDs(string xmlFields, string searchField)
        {
            // The field to match is the caller's searchField, passed through with xmlFields and
            // not checked here.
            return GetManyByField(xmlFields, searchField);
        }

        public ReportEventOrder GetReportEventOrderByReportEventOrderID(int reportEventOrderID)
        {
            // A missing ID yields whatever GetOne returns.
            return GetOne(reportEventOrderID);
        }

        /// <summary>
        /// arg4 name no column of ReportEventOrder, so they filter nothing.
        /// </summary>
        public List<ReportEventOrder> GetReportEventOrderSearch(int? reportEventOrderID, int? reportEventItemID, int? reportEventID, int? reportBatchEventID, short? arg4, string belongsTo, long? digestCode, int? flags, int? lastUpdatedByOp, int? actionRequiredOp, string schemeName)
        {
            // Types follow the parameters: arg4 is a short? and digestCode a long?. Property names
            // match the parameter names, so arg4 reaches the base under that name.
            return Search(new { reportEventOrderID, reportEventItemID, reportEventID, reportBatchEventID, arg4, belongsTo, digestCode, flags, lastUpdatedByOp, actionRequiredOp, schemeName });
        }

        public List<ReportEventOrder> ProcessManyReportEventOrderXML(string xml)
        {
            // ProcessXML receives the XML unchanged and its list is returned.
            return ProcessXML(xml);
        }
    }
}
