/*
 * Forwards reads and searches of ContractDetail records to the generic Repository base, keyed on
 * ContractDetailID. Unlike several sibling repositories, it has no XML processing method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ContractDetailRepository : Repository<ContractDetail>
    {
        public ContractDetailRepository(string databaseName) : base(databaseName, "ContractDetailID")
        {
        }

        public List<ContractDetail> GetAllFromContractDetail()
        {
            return GetAll();
        }

        public ContractDetail GetContractDetailByContractDetailID(int contractDetailID)
        {
            return GetOne(contractDetailID);
        }

        /// <summary>
        /// contractID, languageID, quoteID, approvedBy, codModule, defaultLanguage, flags, tATID, docPath name no column of ContractDetail, so they filter nothing.
        /// </summary>
        public List<ContractDetail> GetContractDetailSearch(int? contractDetailID, int? contractID, int? languageID, int? quoteID, string approvedBy, string codModule, bool? defaultLanguage, int? flags, int? tATID, string docPath)
        {
            // Properties are named after the parameters by projection, so contractDetailID is the
            // only one outside the non-filtering list. A new filter needs a parameter name, or an
            // explicit name = value pair, that matches a column.
            return Search(new { contractDetailID, contractID, languageID, quoteID, approvedBy, codModule, defaultLanguage, flags, tATID, docPath });
        }
    }
}
