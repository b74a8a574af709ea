using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleCategoryRepository : Repository<SampleCategory>
    {
        public SampleCategoryRepository(string databaseName) : base(databaseName, "SampleCategoryID")
        {
        }

        public List<SampleCategory> GetAllFromSampleCategory()
        {
            return GetAll();
        }

        public SampleCategory GetSampleCategoryBySampleCategoryID(int sampleCategoryID)
        {
            return GetOne(sampleCategoryID);
        }

        /// <summary>
        /// sampleCategory, sampleCategoryCode, active, locationID, locationIDOp, inspectFlag, departmentID, departmentIDOp name no column of SampleCategory, so they filter nothing.
        /// </summary>
        public List<SampleCategory> GetSampleCategorySearch(int? sampleCategoryID, string sampleCategoryName, string sampleCategoryCode, bool? active, int? locationID, int? locationIDOp, string inspectFlag, int? departmentID, int? departmentIDOp)
        {
            return Search(new { sampleCategoryID, sampleCategoryName, sampleCategoryCode, active, locationID, locationIDOp, inspectFlag, departmentID, departmentIDOp });
        }

        /// <summary>
        /// arg0, sampleCategoryName, arg2, arg3, arg4, arg5, arg6, arg7, arg8 name no column of SampleCategory, so they filter nothing.
        /// </summary>
        public List<SampleCategory> GetSampleCategorySearch(object arg0, string sampleCategoryName, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8, DbTransaction dbTransaction = null)
        {
            return Search(new { arg0, sampleCategoryName, arg2, arg3, arg4, arg5, arg6, arg7, arg8 }, dbTransaction);
        }

        public SampleCategory GetSampleCategoryByLocationID(int locationID)
        {
            return GetOneWhere(new { locationID });
        }
    }
}
