/*
 * Reads, searches and bulk-processes JobReportsDetail records through the generic repository base
 * keyed on JobReportsDetailID, with two lookups that pass an xmlFields string and a search field
 * to GetManyByField.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobReportsDetailRepository : Repository<JobReportsDetail>
    {
        public JobReportsDetailRepository(string databaseName) : base(databaseName, "JobReportsDetailID")
        {
        }

        public List<JobReportsDetail> GetAllFromJobReportsDetail()
        {
            return GetAll();
        }

        public JobReportsDetail GetJobReportsDetailByJobReportsDetailID(long jobReportsDetailID)
        {
            return GetOne(jobReportsDetailID);
        }

        /// <summary>
        /// rows, page, conditionField, orderDir, extraParameter, conditionString name no column of JobReportsDetail, so they filter nothing.
        /// </summary>
        public List<JobReportsDetail> GetJobReportsDetailSearch(long? jobReportsDetailID, int? rows, int? page, string conditionField, long? jobReportsID, bool? active, int? orderDir, int? extraParameter, string conditionString)
        {
            // jobReportsDetailID, jobReportsID and active are the values that can filter; rows,
            // page and orderDir reach no column.
            return Search(new { jobReportsDetailID, rows, page, conditionField, jobReportsID, active, orderDir, extraParameter, conditionString });
        }

        public List<JobReportsDetail> GetManyJobReportsDetailByIDs(string xmlFields, string searchField)
        {
            // This is the same call as GetManyJobReportsDetailsByField without extraParameter; the
            // two differ only in whether GetManyByField receives that third value.
            return GetManyByField(xmlFields, searchField);
        }

        public List<JobReportsDetail> GetManyJobReportsDetailsByField(string xmlFields, string searchField, string extraParameter)
        {
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public List<JobReportsDetail> ProcessManyJobReportsDetailXML(string xml)
        {
            // Hands the document to the base's ProcessXML and returns the list it gives back.
            return ProcessXML(xml);
        }
    }
}
