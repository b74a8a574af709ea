/*
 * Reads and removes links between client contacts and phone/e-mail entries through the generic
 * Repository base, which keys them on ContactToPhoneEmailID.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientContactToPhoneEmailRepository : Repository<ClientContactToPhoneEmail>
    {
        public ClientContactToPhoneEmailRepository(string databaseName) : base(databaseName, "ContactToPhoneEmailID")
        {
            // Sets the base's uniqueColumns to the contact and phone/e-mail pair, a column set
            // separate from the ContactToPhoneEmailID key.
            uniqueColumns = new[] { "ClientContactID", "PhoneEmailID" };
        }

        public List<ClientContactToPhoneEmail> GetAllFromClientContactToPhoneEmail()
        {
            return GetAll();
        }

        public ClientContactToPhoneEmail GetClientContactToPhoneEmailByContactToPhoneEmailID(int contactToPhoneEmailID)
        {
            return GetOne(contactToPhoneEmailID);
        }

        public List<ClientContactToPhoneEmail> ProcessManyClientContactToPhoneEmailXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// Removes the link between the contact and the phone/e-mail; a null phoneEmailID removes
        /// every link of the contact.
        /// </summary>
        public void Remove(int clientContactID, int? phoneEmailID, DbTransaction dbTransaction = null)
        {
            // The condition picks the columns RemoveWhere matches: ClientContactID alone, or
            // ClientContactID with PhoneEmailID, so (7, 3) matches only that one pairing.
            RemoveWhere(phoneEmailID == null ? new { clientContactID } : new { clientContactID, phoneEmailID }, dbTransaction);
        }
    }
}
