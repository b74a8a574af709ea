/*
 * Wraps the generic Repository base for ContractSample records, keyed on ContractSampleID. It
 * offers get-all, get-by-key, a fifteen-filter search and XML processing, each as a single call
 * into the base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ContractSampleRepository : Repository<ContractSample>
    {
        public ContractSampleRepository(string databaseName) : base(databaseName, "ContractSampleID")
        {
        }

        public List<ContractSample> GetAllFromContractSample()
        {
            return GetAll();
        }

        public ContractSample GetContractSampleByContractSampleID(int contractSampleID)
        {
            return GetOne(contractSampleID);
        }

        /// <summary>
        /// where_Active, where_Status name no column of ContractSample, so they filter nothing.
        /// </summary>
        public List<ContractSample> GetContractSampleSearch(int? where_ContractSampleID, int? where_ContractID, int? where_ProductID, int? where_ProductGradeID, string where_ClientSampleNo, string where_Description, int? where_SamplingPointID, int? where_SampleTypeID, string where_Source, string where_SampleMethod, string where_Accreditation, int? where_Flags, int? where_Active, int? where_Status, string where_ActionRequired)
        {
            // Thirteen where_ parameters are renamed to bare column names; for example,
            // where_ClientSampleNo becomes ClientSampleNo. Because where_Active and where_Status
            // are projected, they keep their prefixed names. Changing which name Search sees takes
            // only a name = value pair.
            return Search(new { ContractSampleID = where_ContractSampleID, ContractID = where_ContractID, ProductID = where_ProductID, ProductGradeID = where_ProductGradeID, ClientSampleNo = where_ClientSampleNo, Description = where_Description, SamplingPointID = where_SamplingPointID, SampleTypeID = where_SampleTypeID, Source = where_Source, SampleMethod = where_SampleMethod, Accreditation = where_Accreditation, Flags = where_Flags, where_Active, where_Status, ActionRequired = where_ActionRequired });
        }

        public List<ContractSample> ProcessManyContractSampleXML(string xml)
        {
            // ProcessXML's result is returned unchanged; what happens to each record is decided in
            // the base.
            return ProcessXML(xml);
        }
    }
}
