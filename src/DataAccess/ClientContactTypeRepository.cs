/*
 * Reads and searches ClientContactType rows through the generic Repository base, keyed on
 * ClientContactTypeID, each method forwarding one call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientContactTypeRepository : Repository<ClientContactType>
    {
        public ClientContactTypeRepository(string databaseName) : base(databaseName, "ClientContactTypeID")
        {
        }

        public List<ClientContactType> GetAllFromClientContactType()
        {
            return GetAll();
        }

        public ClientContactType GetClientContactTypeByClientContactTypeID(int clientContactTypeID)
        {
            return GetOne(clientContactTypeID);
        }

        /// <summary>
        /// searchGroupFlags, searchClientContactTypeDescription, isActive, searchClientContactTypeSynonymOperator, searchEmailOperator, searchAlertMessageOperator, searchClientContactTypeSynonym name no column of ClientContactType, so they filter nothing.
        /// </summary>
        public List<ClientContactType> GetClientContactTypeSearch(int? clientContactTypeID, short? searchGroupFlags, string searchClientContactTypeDescription, bool? isActive, int? searchClientContactTypeSynonymOperator, int? searchEmailOperator, int? searchAlertMessageOperator, string searchClientContactTypeSynonym)
        {
            // All eight arguments keep their names; the search-prefixed and operator names are
            // sent as written, with none of the renaming that other search methods here apply.
            return Search(new { clientContactTypeID, searchGroupFlags, searchClientContactTypeDescription, isActive, searchClientContactTypeSynonymOperator, searchEmailOperator, searchAlertMessageOperator, searchClientContactTypeSynonym });
        }
    }
}
