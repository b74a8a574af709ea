/*
 * Reads JobTank rows through the Repository base: every row, one row by its id, and a search from
 * named values. It also processes an XML document of rows, and that call is passed no caller
 * transaction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTankRepository : Repository<JobTank>
    {
        public JobTankRepository(string databaseName) : base(databaseName, "JobTankID")
        {
        }

        public List<JobTank> GetAllFromJobTank()
        {
            return GetAll();
        }

        public JobTank GetJobTankByJobTankID(long jobTankID)
        {
            return GetOne(jobTankID);
        }

        /// <summary>
        /// fields, top, fieldsOpts, sort, sortOrder, searchText name no column of JobTank, so they filter nothing.
        /// </summary>
        public List<JobTank> GetJobTankSearch(long? jobTankID, long? jobID, string fields, int? top, string fieldsOpts, int? flags, int? sort, int? sortOrder, string searchText)
        {
            // By the summary, only jobTankID, jobID and flags can narrow this search. The paging,
            // sorting and text values are passed along but match no column.
            return Search(new { jobTankID, jobID, fields, top, fieldsOpts, flags, sort, sortOrder, searchText });
        }

        public List<JobTank> ProcessManyJobTankXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
