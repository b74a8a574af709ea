/*
 * Reads and saves JobTypeDetail records through the generic Repository base, keyed on
 * JobTypeDetailID. Every method forwards to one base helper.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTypeDetailRepository : Repository<JobTypeDetail>
    {
        public JobTypeDetailRepository(string databaseName) : base(databaseName, "JobTypeDetailID")
        {
        }

        public List<JobTypeDetail> GetAllFromJobTypeDetail()
        {
            return GetAll();
        }

        public JobTypeDetail GetJobTypeDetailByJobTypeDetailID(int jobTypeDetailID)
        {
            return GetOne(jobTypeDetailID);
        }

        /// <summary>
        /// top, fields, sortOrder name no column of JobTypeDetail, so they filter nothing.
        /// </summary>
        public List<JobTypeDetail> GetJobTypeDetailSearch(int? top, int? jobTypeDetailID, string fields, int? jobTypeID, int? flags, int? sortOrder, string belongsTo)
        {
            // jobTypeDetailID, jobTypeID, flags and belongsTo are the values not among those
            // listed above.
            return Search(new { top, jobTypeDetailID, fields, jobTypeID, flags, sortOrder, belongsTo });
        }

        public List<JobTypeDetail> ProcessManyJobTypeDetailXML(string xml)
        {
            // The XML batch runs without a caller transaction.
            return ProcessXML(xml);
        }
    }
}
