using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientContactRepository : Repository<ClientContact>
    {
        public ClientContactRepository(string databaseName) : base(databaseName, "ClientContactID")
        {
        }

        public List<ClientContact> GetAllFromClientContact()
        {
            return GetAll();
        }

        public ClientContact GetClientContactByClientContactID(int clientContactID)
        {
            return GetOne(clientContactID);
        }

        /// <summary>
        /// isActive, searchClientContactID, searchLocationID, searchPrimaryAddressID, searchCopies, searchClientContactTypeID, searchClientID, searchFirstName, searchLastName, searchTitle, searchMiddleName, searchAttention, searchFlags, searchActive, searchLastUpdatedOn, searchLastUpdatedBy, searchCreatedOn, searchCreatedBy, searchBelongsTo, searchRecordID, searchGender, searchActionRequired, searchClientContactTypeIDOperator, searchLocationIDOperator, searchClientIDOperator, searchClientContactTypeIDs, searchPrimaryAddressIDOperator, searchLocationIDs, searchClientIDs name no column of ClientContact, so they filter nothing.
        /// </summary>
        public List<ClientContact> GetClientContactSearch(bool? isActive, int? searchClientContactID, int? searchLocationID, int? searchPrimaryAddressID, int? searchCopies, int? searchClientContactTypeID, int? searchClientID, string searchFirstName, string searchLastName, string searchTitle, string searchMiddleName, string searchAttention, string searchFlags, string searchActive, string searchLastUpdatedOn, string searchLastUpdatedBy, string searchCreatedOn, string searchCreatedBy, string searchBelongsTo, string searchRecordID, string searchGender, string searchActionRequired, int? searchClientContactTypeIDOperator, int? searchLocationIDOperator, int? searchClientIDOperator, string searchClientContactTypeIDs, int? searchPrimaryAddressIDOperator, string searchLocationIDs, string searchClientIDs)
        {
            return Search(new { isActive, searchClientContactID, searchLocationID, searchPrimaryAddressID, searchCopies, searchClientContactTypeID, searchClientID, searchFirstName, searchLastName, searchTitle, searchMiddleName, searchAttention, searchFlags, searchActive, searchLastUpdatedOn, searchLastUpdatedBy, searchCreatedOn, searchCreatedBy, searchBelongsTo, searchRecordID, searchGender, searchActionRequired, searchClientContactTypeIDOperator, searchLocationIDOperator, searchClientIDOperator, searchClientContactTypeIDs, searchPrimaryAddressIDOperator, searchLocationIDs, searchClientIDs });
        }

        public List<ClientContact> ProcessManyClientContactXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// Removes the contact by its key; actionRequired, the caller's pending action for it,
        /// does not narrow the removal.
        /// </summary>
        public void Remove(int clientContactID, string actionRequired, DbTransaction dbTransaction = null)
        {
            Remove(clientContactID, dbTransaction);
        }
    }
}
