/*
 * Wraps the contact-to-phone/email link repository for the generic data-controller interface. Each
 * method forwards to one shared static ClientContactToPhoneEmailRepository built in the static
 * constructor. Reads look links up by ContactToPhoneEmailID, and
 * ProcessManyClientContactToPhoneEmailXML sends a whole list to the repository as one XML string.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientContactToPhoneEmailDataController : IDALDataController<ClientContactToPhoneEmail>
    {
        /// <summary>
        /// Shared by every instance of this controller and set once by the static constructor.
        /// </summary>
        private static ClientContactToPhoneEmailRepository repository;

        static ClientContactToPhoneEmailDataController()
        {
            repository = new ClientContactToPhoneEmailRepository("Oblavan");
        }

        #region IDALDataController Members

        public ClientContactToPhoneEmail GetOne(int iD)
        {
            return repository.GetClientContactToPhoneEmailByContactToPhoneEmailID(iD);
        }

        /// <summary>
        /// Makes one lookup per ID in input order. A null list throws, an empty list returns an
        /// empty list, and duplicates are fetched and listed twice.
        /// </summary>
        public List<ClientContactToPhoneEmail> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientContactToPhoneEmail.GetMany.");
            }

            List<ClientContactToPhoneEmail> retList = new List<ClientContactToPhoneEmail>();

            foreach (var thisID in iD)
            {
                retList.Add(repository.GetClientContactToPhoneEmailByContactToPhoneEmailID(thisID));
            }
            return retList;
        }

        public List<ClientContactToPhoneEmail> GetAll()
        {
            return repository.GetAllFromClientContactToPhoneEmail();
        }

        /// <summary>
        /// Returns the argument it was given after Add, not a re-read copy.
        /// </summary>
        public ClientContactToPhoneEmail InsertOne(ClientContactToPhoneEmail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds links in list order with no batching; a throw partway leaves the earlier links
        /// already passed to Add and returns nothing.
        /// </summary>
        public List<ClientContactToPhoneEmail> InsertMany(List<ClientContactToPhoneEmail> domainObject)
        {
            List<ClientContactToPhoneEmail> retList = new List<ClientContactToPhoneEmail>();

            foreach (ClientContactToPhoneEmail thisObject in domainObject)
            {
                repository.Add(thisObject);
                retList.Add(thisObject);
            }
            return retList;
        }

        public void UpdateOne(ClientContactToPhoneEmail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientContactToPhoneEmail> domainObject)
        {
            foreach (ClientContactToPhoneEmail thisObject in domainObject)
            {
                repository.Save(thisObject);
            }
        }

        /// <summary>
        /// Deletes by the pair of contact ID and phone/email ID through the two-argument Remove.
        /// </summary>
        public void DeleteOne(ClientContactToPhoneEmail domainObject)
        {
            repository.Remove(domainObject.ClientContactID, domainObject.PhoneEmailID);
        }

        /// <summary>
        /// Uses the one-argument Remove overload with each link's ContactToPhoneEmailID, one call
        /// per item.
        /// </summary>
        public void DeleteMany(List<ClientContactToPhoneEmail> domainObject)
        {
            foreach (ClientContactToPhoneEmail thisObject in domainObject)
            {
                repository.Remove(thisObject.ContactToPhoneEmailID);
            }
        }

        /// <summary>
        /// Writes each link as an element holding its three IDs and its ActionRequired, where a
        /// null or empty ActionRequired gives an empty element. An empty list yields only the root
        /// tags, and the repository's returned list is passed back to the caller.
        /// </summary>
        public List<ClientContactToPhoneEmail> ProcessManyClientContactToPhoneEmailXML(List<ClientContactToPhoneEmail> items)
        {
            StringBuilder str = new StringBuilder("<ClientContactToPhoneEmails>");
            foreach (ClientContactToPhoneEmail item in items)
            {
                str.AppendLine("<ClientContactToPhoneEmail>");
                str.AppendLine("<ContactToPhoneEmailID>" + item.ContactToPhoneEmailID.ToString() + "</ContactToPhoneEmailID>");
                str.AppendLine("<ClientContactID>" + item.ClientContactID.ToString() + "</ClientContactID>");
                str.AppendLine("<PhoneEmailID>" + item.PhoneEmailID.ToString() + "</PhoneEmailID>");
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    str.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    str.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                str.AppendLine("</ClientContactToPhoneEmail>");
            }
            str.AppendLine("</ClientContactToPhoneEmails>");

            return repository.ProcessManyClientContactToPhoneEmailXML(str.ToString());
        }

        #endregion
    }
}
