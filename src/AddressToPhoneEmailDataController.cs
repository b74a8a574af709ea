/*
 * Manages rows linking addresses to phone/email records through one repository created in the
 * static constructor and shared by all instances. Single-item calls go straight to the repository,
 * and list calls loop in order with one repository call per element.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AddressToPhoneEmailDataController : IDALDataController<AddressToPhoneEmail>
    {
        #region Class variables

        private static AddressToPhoneEmailRepository repository;
        #endregion Class variables

        #region Static constructor
        /// <summary>
        /// Static constructor
        /// </summary>
        static AddressToPhoneEmailDataController()
        {
            repository = new AddressToPhoneEmailRepository("Oblavan");
        }
        #endregion Static constructor

        /// <summary>
        /// Looks up by the link row's own id rather than by the address and phone/email pair.
        /// </summary>
        public AddressToPhoneEmail GetOne(int iD)
        {
            return repository.GetAddressToPhoneEmailByAddressToPhoneEmailID(iD);
        }

        /// <summary>
        /// A null list throws; an empty list gives an empty result without any repository call.
        /// </summary>
        public List<AddressToPhoneEmail> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for AddressToPhoneEmail.GetMany.");
            List<AddressToPhoneEmail> retAddressToPhoneEmail = new List<AddressToPhoneEmail>();

            foreach (int addressToPhoneEmailID in iD)
                retAddressToPhoneEmail.Add(repository.GetAddressToPhoneEmailByAddressToPhoneEmailID(addressToPhoneEmailID));
            return retAddressToPhoneEmail;
        }

        public List<AddressToPhoneEmail> GetAll()
        {
            return repository.GetAllFromAddressToPhoneEmail();
        }
    
        public AddressToPhoneEmail InsertOne(AddressToPhoneEmail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added in order; an exception from Add leaves earlier ones added and discards
        /// the return list.
        /// </summary>
        public List<AddressToPhoneEmail> InsertMany(List<AddressToPhoneEmail> domainObject)
        {
            List<AddressToPhoneEmail> ret = new List<AddressToPhoneEmail>();
            foreach(AddressToPhoneEmail o in domainObject)
            {
                repository.Add(o);
                ret.Add(o);
            }
            return ret;
        }

        public void UpdateOne(AddressToPhoneEmail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<AddressToPhoneEmail> domainObject)
        {
            foreach(AddressToPhoneEmail o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Removes by the AddressID and PhoneEmailID pair.
        /// </summary>
        public void DeleteOne(AddressToPhoneEmail domainObject)
        {
            repository.Remove(domainObject.AddressID, domainObject .PhoneEmailID );
        }

        /// <summary>
        /// Unlike DeleteOne, each item here is removed by its own AddressToPhoneEmailID through the
        /// single-argument Remove overload.
        /// </summary>
        public void DeleteMany(List<AddressToPhoneEmail> domainObject)
        {
            foreach(AddressToPhoneEmail o in domainObject)
            {
                repository.Remove(o.AddressToPhoneEmailID);
            }
        }
    }
}
