/*
 * Reads, searches and removes ClientContact rows through the generic Repository base, keyed on
 * ClientContactID. The search method is the one with logic of its own: it renames several
 * search-prefixed text arguments to column names and merges the two forms of the active flag
 * before calling Search. Removal forwards to the base's key-based Remove, optionally inside the
 * caller's DbTransaction.
 */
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
        /// The text slots filter the columns they name; searchActive, the active flag as text,
        /// filters Active when the flag itself is not given.
        /// </summary>
        public List<ClientContact> GetClientContactSearch(bool? active, int? clientContactID, int? locationID, int? primaryAddressID, int? copies, int? clientContactTypeID, int? clientID, string firstName, string lastName, string title, string middleName, string attention, string searchFlags, string searchActive, string searchLastUpdatedOn, string lastUpdatedBy, string searchCreatedOn, string createdBy, string searchBelongsTo, string recordID, string gender, string actionRequired, int? clientContactTypeIDOp, int? locationIDOp, int? clientIDOp, string searchClientContactTypeIDs, int? primaryAddressIDOp, string searchLocationIDs, string searchClientIDs)
        {
            // Casting active to object boxes it, and a null bool? boxes to null, so ?? falls back
            // to searchActive only then: active null with searchActive "1" sends "1", active false
            // sends false and ignores searchActive, both null send null.
            return Search(new { Active = (object)active ?? searchActive, clientContactID, locationID, primaryAddressID, copies, clientContactTypeID, clientID, firstName, lastName, title, middleName, attention, Flags = searchFlags, LastUpdatedOn = searchLastUpdatedOn, lastUpdatedBy, CreatedOn = searchCreatedOn, createdBy, BelongsTo = searchBelongsTo, recordID, gender, actionRequired, clientContactTypeIDOp, locationIDOp, clientIDOp, ClientContactTypeIDs = searchClientContactTypeIDs, primaryAddressIDOp, LocationIDs = searchLocationIDs, ClientIDs = searchClientIDs });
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
            // Calls the inherited two-argument Remove with the key and the transaction; a null
            // dbTransaction is passed on as given.
            Remove(clientContactID, dbTransaction);
        }
    }
}
