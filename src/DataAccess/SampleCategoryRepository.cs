/*
 * Handles SampleCategory records through inherited Repository<SampleCategory> members, with
 * SampleCategoryID as the ID column name. It offers two search overloads and a single-record
 * lookup by location ID. One overload is typed; the other takes plain objects plus an optional
 * DbTransaction.
 */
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
        /// sampleCategoryCode, active, inspectFlag, departmentID, departmentIDOp name no column of SampleCategory, so they filter nothing.
        /// </summary>
        public List<SampleCategory> GetSampleCategorySearch(int? sampleCategoryID, string sampleCategoryName, string sampleCategoryCode, bool? active, int? locationID, int? locationIDOp, string inspectFlag, int? departmentID, int? departmentIDOp)
        {
            // Calls with typed arguments bind to this overload, since int?, bool? and string are
            // more specific conversions than object.
            return Search(new { sampleCategoryID, sampleCategoryName, sampleCategoryCode, active, locationID, locationIDOp, inspectFlag, departmentID, departmentIDOp });
        }

        /// <summary>
        /// sampleCategoryCode, active, inspectFlag, departmentID, departmentIDOp name no column of SampleCategory, so they filter nothing.
        /// </summary>
        public List<SampleCategory> GetSampleCategorySearch(object sampleCategoryID, string sampleCategoryName, object sampleCategoryCode, object active, object locationID, object locationIDOp, object inspectFlag, object departmentID, object departmentIDOp, DbTransaction dbTransaction = null)
        {
            // This object-typed overload is chosen when a transaction is passed or when the
            // arguments are already typed as object. The transaction, null by default, goes to
            // Search as a separate argument.
            return Search(new { sampleCategoryID, sampleCategoryName, sampleCategoryCode, active, locationID, locationIDOp, inspectFlag, departmentID, departmentIDOp }, dbTransaction);
        }

        public SampleCategory GetSampleCategoryByLocationID(int locationID)
        {
            // The anonymous object carries a single property named locationID.
            return GetOneWhere(new { locationID });
        }
    }
}
