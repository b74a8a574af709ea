/*
 * Gives Mill rows lookup by key, by job and by a multi-field search. Each method hands a single
 * call to the generic Repository base, which is configured with MillID as its key.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class MillRepository : Repository<Mill>
    {
        public MillRepository(string databaseName) : base(databaseName, "MillID")
        {
        }

        public List<Mill> GetAllFromMill()
        {
            return GetAll();
        }

        public Mill GetMillByMillID(int millID)
        {
            return GetOne(millID);
        }
    

        public List<Mill> GetMillByJobID(long jobID)
        {
            // The property is named JobID explicitly, so the filter carries that name rather than
            // the parameter's lowercase jobID. The long argument is passed as is.
            return GetManyWhere(new { JobID = jobID });
        }

        /// <summary>
        /// Each value filters the column of its name when set.
        /// </summary>
        public List<Mill> GetMillSearch(int? millID, int? sampleRequestOrderPackID, int? mill, int? jobID, int? actualQuantity, string createdBy)
        {
            return Search(new { millID, sampleRequestOrderPackID, mill, jobID, actualQuantity, createdBy });
        }
}
}
