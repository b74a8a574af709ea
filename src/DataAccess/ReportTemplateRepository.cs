/*
 * Gives typed access to ReportTemplate rows through the generic Repository base: full reads, a
 * field match through GetManyByField, a key lookup and a search. Each is a single forwarding call
 * whose result is returned unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportTemplateRepository : Repository<ReportTemplate>
    {
        public ReportTemplateRepository(string databaseName) : base(databaseName, "ReportTemplateID")
        {
        }

        public List<ReportTemplate> GetAllFromReportTemplate()
        {
            return GetAll();
        }

        public List<ReportTemplate> GetManyReportTemplateByIDs(string xmlFields, string searchField)
        {
            // The caller picks the field through searchField; both strings are forwarded without
            // checks.
            return GetManyByField(xmlFields, searchField);
        }

        public ReportTemplate GetReportTemplateByReportTemplateID(int reportTemplateID)
        {
            // A missing row yields whatever GetOne returns.
            return GetOne(reportTemplateID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of ReportTemplate, so they filter nothing.
        /// </summary>
        public List<ReportTemplate> GetReportTemplateSearch(bool? arg0, int? arg1, int? arg2, int? arg3, string arg4, int? arg5, int? arg6, string arg7)
        {
            // Arguments are taken by position into properties named arg0 to arg7; a bool?, int?
            // and string values pass in the types given.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }
    }
}
