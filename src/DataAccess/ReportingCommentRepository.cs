/*
 * Gives typed access to ReportingComment rows through the generic Repository base. Its key is a
 * long, unlike the int keys of the sibling repositories. The field match passes a third, extra
 * parameter to GetManyByField, and ProcessManyReportingCommentXML forwards XML batches to
 * ProcessXML. Each method is one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportingCommentRepository : Repository<ReportingComment>
    {
        public ReportingCommentRepository(string databaseName) : base(databaseName, "ReportingCommentID")
        {
        }

        public List<ReportingComment> GetAllFromReportingComment()
        {
            return GetAll();
        }

        public List<ReportingComment> GetManyReportingCommentsByField(string xmlFields, string searchField, string extraParameter)
        {
            // All three strings go to the base unchanged; this is the only repository here that
            // uses the three-argument GetManyByField.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public ReportingComment GetReportingCommentByReportingCommentID(long reportingCommentID)
        {
            // The ID is a long here, so values above the int range can be looked up.
            return GetOne(reportingCommentID);
        }

        public List<ReportingComment> GetReportingCommentSearch(long? recordID, string belongsTo, long? secondRecordID, string comment, int? flags, int? createdByOp, int? lastUpdatedByOp, int? actionRequiredOp, string translatedComment)
        {
            // The comment's own ID is not among these filters; recordID and secondRecordID are
            // long? like the key, and each value reaches the base under its parameter name.
            return Search(new { recordID, belongsTo, secondRecordID, comment, flags, createdByOp, lastUpdatedByOp, actionRequiredOp, translatedComment });
        }

        public List<ReportingComment> ProcessManyReportingCommentXML(string xml)
        {
            // The XML text goes to ProcessXML as is.
            return ProcessXML(xml);
        }
    }
}
