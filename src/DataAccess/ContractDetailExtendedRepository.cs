/*
 * Wraps the generic Repository base for ContractDetailExtended records, keyed on
 * ContractDetailExtendedID. Its get-all, get-by-key, search and XML processing methods each
 * forward to one base call. The search method is the only place where parameter names are
 * translated into property names.
 */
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
        /// mode names no column of ContractDetailExtended, so it filters nothing.
        /// </summary>
        public List<ContractDetailExtended> GetContractDetailExtendedSearch(int? where_ContractDetailExtendedID, int? where_ContractID, string where_BelongsTo, string where_RecordID, short? arg4, bool? mode, int? where_SequenceNo, int? where_Flags, string where_CreatedBy)
        {
            // Each where_ parameter is sent under its bare column name, and arg4 is sent under the
            // name Active. The mode parameter keeps its own name because it is passed by
            // projection. Only these explicit name = value pairs change the name that Search sees.
            return Search(new { ContractDetailExtendedID = where_ContractDetailExtendedID, ContractID = where_ContractID, BelongsTo = where_BelongsTo, RecordID = where_RecordID, Active = arg4, mode, SequenceNo = where_SequenceNo, Flags = where_Flags, CreatedBy = where_CreatedBy });
        }

        public List<ContractDetailExtended> ProcessManyContractDetailExtendedXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
