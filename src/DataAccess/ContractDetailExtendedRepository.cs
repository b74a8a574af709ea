using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ContractDetailExtendedRepository : Repository<ContractDetailExtended>
    {
        public ContractDetailExtendedRepository(string databaseName) : base(databaseName, "ContractDetailExtendedID")
        {
        }

        public List<ContractDetailExtended> GetAllFromContractDetailExtended()
        {
            return GetAll();
        }

        public ContractDetailExtended GetContractDetailExtendedByContractDetailExtendedID(int contractDetailExtendedID)
        {
            return GetOne(contractDetailExtendedID);
        }

        /// <summary>
        /// where_ContractDetailExtendedID, where_ContractID, where_BelongsTo, where_RecordID, arg4, mode, where_SequenceNo, where_Flags, where_CreatedBy name no column of ContractDetailExtended, so they filter nothing.
        /// </summary>
        public List<ContractDetailExtended> GetContractDetailExtendedSearch(int? where_ContractDetailExtendedID, int? where_ContractID, string where_BelongsTo, string where_RecordID, short? arg4, bool? mode, int? where_SequenceNo, int? where_Flags, string where_CreatedBy)
        {
            return Search(new { where_ContractDetailExtendedID, where_ContractID, where_BelongsTo, where_RecordID, arg4, mode, where_SequenceNo, where_Flags, where_CreatedBy });
        }

        public List<ContractDetailExtended> ProcessManyContractDetailExtendedXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
