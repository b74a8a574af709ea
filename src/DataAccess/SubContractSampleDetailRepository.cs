/*
 * Reads SubContractSampleDetail rows through Repository<SubContractSampleDetail> base methods and
 * hands XML to ProcessXML, keyed by the SubContractSampleDetailID name with long IDs.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SubContractSampleDetailRepository : Repository<SubContractSampleDetail>
    {
        public SubContractSampleDetailRepository(string databaseName) : base(databaseName, "SubContractSampleDetailID")
        {
        }

        public List<SubContractSampleDetail> GetAllFromSubContractSampleDetail()
        {
            return GetAll();
        }

        public List<SubContractSampleDetail> GetManySubContractSampleDetailByIDs(string xmlFields, string searchField)
        {
            // Uses the two-argument GetManyByField, so no extra parameter is passed, unlike the
            // storage repositories, which pass three; despite the method name, the arguments are
            // xmlFields and searchField as given.
            return GetManyByField(xmlFields, searchField);
        }

        public SubContractSampleDetail GetSubContractSampleDetailBySubContractSampleDetailID(long subContractSampleDetailID)
        {
            return GetOne(subContractSampleDetailID);
        }

        /// <summary>
        /// cnf_job_ID, cnf_custSite_ID, cnf_sampleType_ID, cnf_analysisSuite_ID, cnf_logstatus_Operater, cnf_custSampleIDs_Operater, cnf_custSampleIDs name no column of SubContractSampleDetail, so they filter nothing.
        /// </summary>
        public List<SubContractSampleDetail> GetSubContractSampleDetailSearch(long? cnf_job_ID, long? cnf_custSite_ID, long? cnf_sampleType_ID, long? cnf_analysisSuite_ID, int? cnf_logstatus_Operater, int? cnf_custSampleIDs_Operater, string cnf_custSampleIDs)
        {
            // All seven values appear in the summary's list, and none of them names the
            // SubContractSampleDetailID key.
            return Search(new { cnf_job_ID, cnf_custSite_ID, cnf_sampleType_ID, cnf_analysisSuite_ID, cnf_logstatus_Operater, cnf_custSampleIDs_Operater, cnf_custSampleIDs });
        }

        public List<SubContractSampleDetail> ProcessManySubContractSampleDetailXML(string xml)
        {
            // The XML and the returned list pass through unchanged.
            return ProcessXML(xml);
        }
    }
}
