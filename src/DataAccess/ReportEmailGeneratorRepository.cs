/*
 * Gives typed access to ReportEmailGenerator rows through the generic Repository base. It reads
 * with GetAll, GetOne or Search and hands batches of XML to ProcessXML, one base call per method.
 * Results come back unchanged, and the class keeps no state of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReportEmailGeneratorRepository : Repository<ReportEmailGenerator>
    {
        public ReportEmailGeneratorRepository(string databaseName) : base(databaseName, "ReportEmailGeneratorID")
        {
        }

        public List<ReportEmailGenerator> GetAllFromReportEmailGenerator()
        {
            return GetAll();
        }

        public ReportEmailGenerator GetReportEmailGeneratorByReportEmailGeneratorID(int reportEmailGeneratorID)
        {
            // This is the only way here to select by the generator's key, since the search takes
            // no such argument.
            return GetOne(reportEmailGeneratorID);
        }

        /// <summary>
        /// oblavanScheduleID, inActive, executedByID, createdByID, lastUpdatedByID name no column of ReportEmailGenerator, so they filter nothing.
        /// </summary>
        public List<ReportEmailGenerator> GetReportEmailGeneratorSearch(int? oblavanScheduleID, bool? inActive, int? executedByID, int? createdByID, int? lastUpdatedByID, string emails)
        {
            // The anonymous object's property names are the parameter names, including emails, so
            // renaming a parameter changes the names the base receives.
            return Search(new { oblavanScheduleID, inActive, executedByID, createdByID, lastUpdatedByID, emails });
        }

        public List<ReportEmailGenerator> ProcessManyReportEmailGeneratorXML(string xml)
        {
            // The XML goes to ProcessXML untouched, and its returned list is passed back as is.
            return ProcessXML(xml);
        }
    }
}
