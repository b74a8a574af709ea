/*
 * Exposes JobResultExports rows of the named database through the shared Repository base: every
 * row, one row by its id, and a search built from an anonymous object of named values. Each method
 * only forwards to a base call, so reading, filtering and key handling all follow the base class.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobResultExportsRepository : Repository<JobResultExports>
    {
        public JobResultExportsRepository(string databaseName) : base(databaseName, "JobResultExportsID")
        {
        }

        public List<JobResultExports> GetAllFromJobResultExports()
        {
            return GetAll();
        }

        public JobResultExports GetJobResultExportsByJobResultExportsID(int jobResultExportsID)
        {
            return GetOne(jobResultExportsID);
        }

        /// <summary>
        /// hoursToWait, minutesToWait, lastResultExportedNumber, jobResultsExportTypeID, jobNumber, exportsToCSV, daysToWait, locationID, exportFileName, exportsToCustomerLIMS name no column of JobResultExports, so they filter nothing.
        /// </summary>
        public List<JobResultExports> GetJobResultExportsSearch(int? hoursToWait, int? minutesToWait, long? lastResultExportedNumber, int? jobResultExportsID, int? jobResultsExportTypeID, string jobNumber, bool? exportsToCSV, int? daysToWait, int? locationID, string exportFileName, bool? exportsToCustomerLIMS)
        {
            // By the summary above, jobResultExportsID is the one value here that can narrow the
            // result.
            return Search(new { hoursToWait, minutesToWait, lastResultExportedNumber, jobResultExportsID, jobResultsExportTypeID, jobNumber, exportsToCSV, daysToWait, locationID, exportFileName, exportsToCustomerLIMS });
        }
    }
}
