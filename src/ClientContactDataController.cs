/*
 * Serves as the data-access controller for client contacts, where each method forwards to a
 * repository and returns what it gives back. One ClientContactRepository, built once by the static
 * constructor, is shared by all instances for the read, insert, save, delete, search and XML bulk
 * calls. The address and phone/email link methods instead create a fresh link repository on every
 * call. Search unpacks positional slots of a WCFSearchParameter into the repository's long
 * parameter list. ProcessManyClientContactXML serialises a list into one XML string that the
 * repository processes in a single call.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientContactDataController : IDALDataController<ClientContact>
    {
        /// <summary>
        /// Static, so a single repository serves every ClientContactDataController instance in the
        /// process; it is assigned only in the static constructor.
        /// </summary>
        private static ClientContactRepository repository;

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, so
        /// repository is set before any method below reads it. The name string is the same one
        /// every repository in these controllers receives.
        /// </summary>
        static ClientContactDataController()
        {
            repository = new ClientContactRepository("Oblavan");
        }

        #region IDALDataController Members

        /// <summary>
        /// Looks up a single contact by its ClientContactID and returns whatever the repository
        /// returns for that ID.
        /// </summary>
        public ClientContact GetOne(int iD)
        {
            return repository.GetClientContactByClientContactID(iD);
        }

        /// <summary>
        /// Fetches contacts with one repository call per ID, in the order given. A null list
        /// throws, an empty list returns an empty list, and a duplicated ID is looked up again and
        /// appears twice in the result. Whatever the repository returns for an ID is added as is.
        /// </summary>
        public List<ClientContact> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientContact.GetMany.");
            }

            List<ClientContact> retList = new List<ClientContact>();

            foreach (var thisID in iD)
            {
                retList.Add(repository.GetClientContactByClientContactID(thisID));
            }
            return retList;
        }

        public List<ClientContact> GetAll()
        {
            return repository.GetAllFromClientContact();
        }

        /// <summary>
        /// Hands the object to the repository's Add, then returns the argument it was given rather
        /// than re-reading the row.
        /// </summary>
        public ClientContact InsertOne(ClientContact domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time in list order and returns a new list holding the same items.
        /// There is no batching: if Add throws partway, the earlier items have already been passed
        /// to the repository and nothing is returned. A null list throws NullReferenceException
        /// from the foreach.
        /// </summary>
        public List<ClientContact> InsertMany(List<ClientContact> domainObject)
        {
            List<ClientContact> retList = new List<ClientContact>();

            foreach (ClientContact thisObject in domainObject)
            {
                repository.Add(thisObject);
                retList.Add(thisObject);
            }
            return retList;
        }

        public void UpdateOne(ClientContact domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves each contact with a separate repository call in list order; a failure stops the
        /// loop with the earlier contacts already passed to Save.
        /// </summary>
        public void UpdateMany(List<ClientContact> domainObject)
        {
            foreach (ClientContact thisObject in domainObject)
            {
                repository.Save(thisObject);
            }
        }

        /// <summary>
        /// Deletion is keyed on ClientContactID, and the repository's Remove also receives the
        /// contact's ActionRequired value, so the object must carry both.
        /// </summary>
        public void DeleteOne(ClientContact domainObject)
        {
            repository.Remove(domainObject.ClientContactID, domainObject.ActionRequired);
        }

        /// <summary>
        /// Removes each contact with the same two values DeleteOne uses, one repository call per
        /// item.
        /// </summary>
        public void DeleteMany(List<ClientContact> domainObject)
        {
            foreach (ClientContact thisObject in domainObject)
            {
                repository.Remove(thisObject.ClientContactID, thisObject.ActionRequired);
            }
        }

        /// <summary>
        /// Unpacks the caller's search arrays by fixed position and forwards them to
        /// GetClientContactSearch. SearchObjects slot 0 must be a bool or null. SearchInts needs at
        /// least 25 entries (slots 0 to 24) and SearchStrings at least 18 (slots 0 to 17); a
        /// shorter array throws at the first missing index.
        /// </summary>
        public List<ClientContact> Search(WCFSearchParameter domainObject)
        {
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            // Slots 0 to 5 are the exact-match values for the contact ID, location, primary
            // address, copies, type and client filters. Slots 6 to 20 hold the operators that pair
            // with SearchStrings 0 to 14 in the same order; for example, slot 6 goes with the
            // first name in string slot 0.
            int? searchClientContactID = domainObject.SearchInts[0];
            int? searchLocationID = domainObject.SearchInts[1];
            int? searchPrimaryAddressID = domainObject.SearchInts[2];
            int? searchCopies = domainObject.SearchInts[3];
            int? searchClientContactTypeID = domainObject.SearchInts[4];
            int? searchClientID = domainObject.SearchInts[5];
            int? searchFirstNameOperator = domainObject.SearchInts[6];
            int? searchLastNameOperator = domainObject.SearchInts[7];
            int? searchTitleOperator = domainObject.SearchInts[8];
            int? searchMiddleNameOperator = domainObject.SearchInts[9];
            int? searchAttentionOperator = domainObject.SearchInts[10];
            int? searchFlagsOperator = domainObject.SearchInts[11];
            int? searchActiveOperator = domainObject.SearchInts[12];
            int? searchLastUpdatedOnOperator = domainObject.SearchInts[13];
            int? searchLastUpdatedByOperator = domainObject.SearchInts[14];
            int? searchCreatedOnOperator = domainObject.SearchInts[15];
            int? searchCreatedByOperator = domainObject.SearchInts[16];
            int? searchBelongsToOperator = domainObject.SearchInts[17];
            int? searchRecordIDOperator = domainObject.SearchInts[18];
            int? searchGenderOperator = domainObject.SearchInts[19];
            int? searchActionRequiredOperator = domainObject.SearchInts[20];
            // Slots 21 to 23 are the operators for the ID strings in SearchStrings 15 to 17, and
            // slot 24 is the primary address operator.
            int? searchClientContactTypeIDOperator = domainObject.SearchInts[21];
            int? searchLocationIDOperator = domainObject.SearchInts[22];
            int? searchClientIDOperator = domainObject.SearchInts[23];
            int? searchPrimaryAddressIDOperator = domainObject.SearchInts[24];

            string searchFirstName = domainObject.SearchStrings[0];
            string searchLastName = domainObject.SearchStrings[1];
            string searchTitle = domainObject.SearchStrings[2];
            string searchMiddleName = domainObject.SearchStrings[3];
            string searchAttention = domainObject.SearchStrings[4];
            string searchFlags = domainObject.SearchStrings[5];
            string searchActive = domainObject.SearchStrings[6];
            string searchLastUpdatedOn = domainObject.SearchStrings[7];
            string searchLastUpdatedBy = domainObject.SearchStrings[8];
            string searchCreatedOn = domainObject.SearchStrings[9];
            string searchCreatedBy = domainObject.SearchStrings[10];
            string searchBelongsTo = domainObject.SearchStrings[11];
            string searchRecordID = domainObject.SearchStrings[12];
            string searchGender = domainObject.SearchStrings[13];
            string searchActionRequired = domainObject.SearchStrings[14];
            // Unlike the text filters above, these three strings and their operators are passed to
            // the repository unchanged rather than combined by SearchHelper.StringOp.
            string searchClientContactTypeIDs = domainObject.SearchStrings[15];
            string searchLocationIDs = domainObject.SearchStrings[16];
            string searchClientIDs = domainObject.SearchStrings[17];

            // Arguments are positional and follow the repository's signature, not slot order. The
            // ID strings and operators are interleaved at the end, with searchClientContactTypeIDs
            // placed before searchPrimaryAddressIDOperator. Reordering anything here therefore
            // shifts a filter onto the wrong parameter without a compile error wherever the types
            // match.
            List<ClientContact> retList = repository.GetClientContactSearch(isActive, searchClientContactID, searchLocationID
                                                                    , searchPrimaryAddressID, searchCopies, searchClientContactTypeID, searchClientID
                                                                    , SearchHelper.StringOp(searchFirstNameOperator, searchFirstName), SearchHelper.StringOp(searchLastNameOperator, searchLastName)
                                                                    , SearchHelper.StringOp(searchTitleOperator, searchTitle), SearchHelper.StringOp(searchMiddleNameOperator, searchMiddleName)
                                                                    , SearchHelper.StringOp(searchAttentionOperator, searchAttention), SearchHelper.StringOp(searchFlagsOperator, searchFlags)
                                                                    , SearchHelper.StringOp(searchActiveOperator, searchActive), SearchHelper.StringOp(searchLastUpdatedOnOperator, searchLastUpdatedOn)
                                                                    , SearchHelper.StringOp(searchLastUpdatedByOperator, searchLastUpdatedBy), SearchHelper.StringOp(searchCreatedOnOperator, searchCreatedOn)
                                                                    , SearchHelper.StringOp(searchCreatedByOperator, searchCreatedBy), SearchHelper.StringOp(searchBelongsToOperator, searchBelongsTo)
                                                                    , SearchHelper.StringOp(searchRecordIDOperator, searchRecordID), SearchHelper.StringOp(searchGenderOperator, searchGender)
                                                                    , SearchHelper.StringOp(searchActionRequiredOperator, searchActionRequired), searchClientContactTypeIDOperator, searchLocationIDOperator
                                                                    , searchClientIDOperator, searchClientContactTypeIDs, searchPrimaryAddressIDOperator, searchLocationIDs, searchClientIDs);
            
            return retList;
        }

        /// <summary>
        /// Links an address to a contact by adding a ClientContactToAddress row through a
        /// repository created for this call. The address ID comes first here, while
        /// MapClientContactToPhoneEmail takes the contact ID first; both parameters are ints, so
        /// swapped arguments still compile.
        /// </summary>
        public void MapClientContactToAddress(int addressID, int clientContactID)
        {
            ClientContactToAddressRepository repository = new ClientContactToAddressRepository("Oblavan");
            ClientContactToAddress ClientContactToAddress = new ClientContactToAddress();
            ClientContactToAddress.AddressID = addressID;
            ClientContactToAddress.ClientContactID = clientContactID;
            try
            {
                repository.Add(ClientContactToAddress);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Delegates to the two-argument overload with -1 in place of an address ID; what Remove
        /// does with -1 is decided by the repository.
        /// </summary>
        public void RemoveClientContactToAddress(int clientContactID)
        {
            RemoveClientContactToAddress(-1, clientContactID);
        }

        /// <summary>
        /// Keeps the same address-first order as MapClientContactToAddress, and each call builds
        /// its own link repository.
        /// </summary>
        public void RemoveClientContactToAddress(int addressID, int clientContactID)
        {
            ClientContactToAddressRepository repository = new ClientContactToAddressRepository("Oblavan");
            repository.Remove(addressID, clientContactID);
        }        

        /// <summary>
        /// Adds a contact-to-phone/email link through a per-call repository; here the contact ID is
        /// the first parameter.
        /// </summary>
        public void MapClientContactToPhoneEmail(int clientContactID, int phoneEmailID)
        {
            ClientContactToPhoneEmailRepository repository = new ClientContactToPhoneEmailRepository("Oblavan");
            ClientContactToPhoneEmail ClientContactToPhoneEmail = new ClientContactToPhoneEmail();
            ClientContactToPhoneEmail.ClientContactID = clientContactID;
            ClientContactToPhoneEmail.PhoneEmailID = phoneEmailID;
            try
            {
                repository.Add(ClientContactToPhoneEmail);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The repository's Remove takes the contact ID first and the phone/email ID second,
        /// matching this method's parameters.
        /// </summary>
        public void RemoveClientContactToPhoneEmail(int clientContactID, int phoneEmailID)
        {
            ClientContactToPhoneEmailRepository repository = new ClientContactToPhoneEmailRepository("Oblavan");
            repository.Remove(clientContactID, phoneEmailID);
        }

        /// <summary>
        /// Calls the two-argument Remove with null as the phone/email ID, so that parameter of
        /// Remove must accept null.
        /// </summary>
        public void RemoveClientContactToPhoneEmail(int clientContactID)
        {
            ClientContactToPhoneEmailRepository repository = new ClientContactToPhoneEmailRepository("Oblavan");

            //pass null
            repository.Remove(clientContactID,null);
        }

        /// <summary>
        /// Serialises the list into one XML string, hands it to the repository in a single call and
        /// returns the repository's list. Each item becomes a ClientContact element made of child
        /// elements, and a null nullable value is written as an empty element rather than left out.
        /// An empty list yields only the ClientContacts open and close tags, and a null item in the
        /// list throws NullReferenceException.
        /// </summary>
        public List<ClientContact> ProcessManyClientContactXML(List<ClientContact> items)
        {
            // The root open tag is the builder's initial content, so no line break follows it
            // before the first ClientContact line.
            StringBuilder str = new StringBuilder("<ClientContacts>");
            foreach (ClientContact item in items)
            {
                str.AppendLine("<ClientContact>");
                str.AppendLine("<ClientContactID>" + item.ClientContactID.ToString() + "</ClientContactID>");
                str.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                str.AppendLine("<ClientID>" + item.ClientID.ToString() + "</ClientID>");
                // Nullable numbers follow one pattern: null writes an empty element, otherwise the
                // cast value is written. For example, a Copies of 3 gives a Copies element
                // containing 3, and a null Copies gives an empty Copies element.
                if (item.PrimaryAddressID == null)
                {
                    str.AppendLine("<PrimaryAddressID></PrimaryAddressID>");
                }
                else
                {
                    str.AppendLine("<PrimaryAddressID>" + ((Int32)item.PrimaryAddressID).ToString() + "</PrimaryAddressID>");
                }
                if (item.Copies == null)
                {
                    str.AppendLine("<Copies></Copies>");
                }
                else
                {
                    str.AppendLine("<Copies>" + ((Int32)item.Copies).ToString() + "</Copies>");
                }
                // Free-text fields are passed through Global.ReplaceSepciaCharacterXML before
                // being placed between their tags.
                str.AppendLine("<Attention>" + Global.ReplaceSepciaCharacterXML(item.Attention) + "</Attention>");
                if (item.Flags == null)
                {
                    str.AppendLine("<Flags></Flags>");
                }
                else
                {
                    str.AppendLine("<Flags>" + ((Int32)item.Flags).ToString() + "</Flags>");
                }
                if (item.Active == null)
                {
                    str.AppendLine("<Active></Active>");
                }
                else
                {
                    // Boolean.ToString writes True or False, with a capital first letter.
                    str.AppendLine("<Active>" + ((Boolean)item.Active).ToString() + "</Active>");
                }
                if (item.LastUpdatedOn == null)
                {
                    str.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Dates use the invariant culture's month names and a 12-hour clock with AM/PM,
                    // for example "05/March/2021 02:07:09 PM". The reader on the other side must
                    // parse the same pattern.
                    str.AppendLine("<LastUpdatedOn>" + ((DateTime)item.LastUpdatedOn).ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                str.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.CreatedOn == null)
                {
                    str.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // CreatedOn uses the same date pattern and culture as LastUpdatedOn above.
                    str.AppendLine("<CreatedOn>" + ((DateTime)item.CreatedOn).ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                str.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                str.AppendLine("<FirstName>" + Global.ReplaceSepciaCharacterXML(item.FirstName) + "</FirstName>");
                str.AppendLine("<LastName>" + Global.ReplaceSepciaCharacterXML(item.LastName) + "</LastName>");
                str.AppendLine("<Title>" + Global.ReplaceSepciaCharacterXML(item.Title) + "</Title>");
                str.AppendLine("<MiddleName>" + Global.ReplaceSepciaCharacterXML(item.MiddleName) + "</MiddleName>");
                str.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                str.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                str.AppendLine("<Gender>" + Global.ReplaceSepciaCharacterXML(item.Gender) + "</Gender>");
                if (item.ClientContactTypeID == null)
                {
                    str.AppendLine("<ClientContactTypeID></ClientContactTypeID>");
                }
                else
                {
                    str.AppendLine("<ClientContactTypeID>" + ((Int32)item.ClientContactTypeID).ToString() + "</ClientContactTypeID>");
                }
                // IsNullOrEmpty means an empty string and a null both produce an empty
                // ActionRequired element.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    str.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired goes through ReplaceSepciaCharacterXML, like the other text
                    // fields.
                    str.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                str.AppendLine("</ClientContact>");
            }
            str.AppendLine("</ClientContacts>");

            // The XML goes to the shared static repository, whose ProcessManyClientContactXML
            // returns the resulting contacts.
            return repository.ProcessManyClientContactXML(str.ToString());
        }

        #endregion
    }
}
