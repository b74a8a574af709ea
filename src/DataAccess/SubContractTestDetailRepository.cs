/*
 * Reads SubContractTestDetail rows through Repository<SubContractTestDetail> base methods and
 * hands XML to ProcessXML, keyed by the SubContractTestDetailID name with long IDs; it matches the
 * sample-detail repository method for method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SubContractTestDetailRepository : Repository<SubContractTestDetail>
    {
        public SubContractTestDetailRepository(string databaseName) : base(databaseName, "SubContractTestDetailID")
        {
        }

        public List<SubContractTestDetail> GetAllFromSubContractTestDetail()
        {
            return GetAll();
        }

        public List<SubContractTestDetail> GetManySubContractTestDetailByIDs(string xmlFields, string searchField)
        {
            // Two-argument GetManyByField, as in the sample-detail repository; no extra parameter
            // is passed.
            return GetManyByField(xmlFields, searchField);
        }

        public SubContractTestDetail GetSubContractTestDetailBySubContractTestDetailID(long subContractTestDetailID)
        {
            return GetOne(subContractTestDetailID);
        }

        /// <summary>
        /// intSearchOp, intRowPos, searchText name no column of SubContractTestDetail, so they filter nothing.
        /// </summary>
        public List<SubContractTestDetail> GetSubContractTestDetailSearch(long? subContractTestDetailID, long? subContractSampleDetailID, long? subContractID, long? sourceTestID, long? subContractTestID, int? intSearchOp, int? intRowPos, string searchText)
        {
            // Five ID values are missing from the summary's list (subContractTestDetailID,
            // subContractSampleDetailID, subContractID, sourceTestID and subContractTestID), and
            // they go in as long? properties named after the parameters.
            return Search(new { subContractTestDetailID, subContractSampleDetailID, subContractID, sourceTestID, subContractTestID, intSearchOp, intRowPos, searchText });
        }

        public List<SubContractTestDetail> ProcessManySubContractTestDetailXML(string xml)
        {
            // The XML passes through unchanged.
            return ProcessXML(xml);
        }
    }
}
