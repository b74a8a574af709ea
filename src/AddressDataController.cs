/*
 * Handles addresses through a repository created once in the static constructor and shared by all
 * instances. Single-item reads and writes are forwarded directly, and the bulk variants loop over
 * their lists. Search reads fixed positions from a WCFSearchParameter, pairs most text filters
 * with their operators through SearchHelper.StringOp, and passes the remaining operators and
 * values to the repository. Two further methods link and unlink phone/email records to an address,
 * each creating its own AddressToPhoneEmailRepository per call instead of using the shared one.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AddressDataController : IDALDataController<Address>
    {
        #region Class variables

        /// <summary>
        /// One repository serves every instance and call of this controller; the phone/email
        /// mapping methods do not use it.
        /// </summary>
        private static AddressRepository repository;
        #endregion Class variables

        static AddressDataController()
        {
            repository = new AddressRepository("Oblavan");
        }

        public Address GetOne(int iD)
        {
            return repository.GetAddressByID(iD);
        }

        /// <summary>
        /// Empty input gives an empty list, and a null list throws. Each id costs one repository
        /// call, and repeated ids give repeated entries.
        /// </summary>
        public List<Address> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for Address.GetMany.");
            List<Address> retAddress = new List<Address>();

            foreach (int addressID in iD)
                retAddress.Add(repository.GetAddressByID(addressID));
            return retAddress;
        }

        public List<Address> GetAll()
        {
            return repository.GetAllFromAddress();
        }
    
        /// <summary>
        /// Returns the same object after Add, so any values Add sets on it reach the caller.
        /// </summary>
        public Address InsertOne(Address domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// There is no rollback here: if Add throws midway, earlier addresses stay added and the
        /// exception propagates.
        /// </summary>
        public List<Address> InsertMany(List<Address> domainObject)
        {
            List<Address> ret = new List<Address>();
            foreach(Address o in domainObject)
            {
                repository.Add(o);
                ret.Add(o);
            }
            return ret;
        }

        public void UpdateOne(Address domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Address> domainObject)
        {
            foreach(Address o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Removal uses AddressID only.
        /// </summary>
        public void DeleteOne(Address domainObject)
        {
            repository.Remove(domainObject .AddressID );
        }

        public void DeleteMany(List<Address> domainObject)
        {
            foreach(Address o in domainObject)
            {
                repository.Remove(o.AddressID);
            }
        }

        /// <summary>
        /// Slot layout: SearchObjects 0 is Active, SearchInts 0 is the address id and 1 to 16 are
        /// operators, and SearchStrings 0 to 8 hold the text values. This slot order differs from
        /// the repository's parameter order, so any change here must keep both in step.
        /// </summary>
        public List<Address> Search(WCFSearchParameter domainObject)
        {
            bool? Active = (bool?)domainObject.SearchObjects[0];
            
            int? AddressID = domainObject.SearchInts[0];
            int? CustomerCodeOp = domainObject.SearchInts[1];
            int? CustomerCodeNavOp = domainObject.SearchInts[2];
            int? VendorCodeNavisionOp = domainObject.SearchInts[3];
            int? ShipToOp = domainObject.SearchInts[4];
            int? PostAddressIDOp = domainObject.SearchInts[5];
            int? AddressNoOp = domainObject.SearchInts[6];
            int? StreetOp = domainObject.SearchInts[7];
            int? SuburbOp = domainObject.SearchInts[8];
            int? CityOp = domainObject.SearchInts[9];
            int? StateOp = domainObject.SearchInts[10];
            int? PostCodeOp = domainObject.SearchInts[11];
            int? CreatedDateOp = domainObject.SearchInts[12];
            int? ModifiedDateOp = domainObject.SearchInts[13];
            int? ExportSageCodeOp = domainObject.SearchInts[14];
            int? CountryOp = domainObject.SearchInts[15];
            int? VendorCodeSageOp = domainObject.SearchInts[16];
            string AddressNo = domainObject.SearchStrings[0];
            string Street = domainObject.SearchStrings[1];
            string Suburb = domainObject.SearchStrings[2];
            string City = domainObject.SearchStrings[3];
            string PostCode = domainObject.SearchStrings[4];
            string State = domainObject.SearchStrings[5];
            string Country = domainObject.SearchStrings[6];
            string VendorCodeSage = domainObject.SearchStrings[7];
            string VendorCodeNavision = domainObject.SearchStrings[8];

            // The operators for customer codes, the Navision vendor code, ship-to, post address,
            // the two dates and the export code are passed without a value. VendorCodeNavision is
            // passed as raw text without its operator.
            List<Address> retAddresss =
                repository.GetAddressSearch(
                AddressID
                ,    CustomerCodeOp
                ,    CustomerCodeNavOp
                ,    VendorCodeNavisionOp
                ,    ShipToOp
                ,    PostAddressIDOp
                ,    CreatedDateOp
                ,    ModifiedDateOp
                ,    SearchHelper.StringOp(AddressNoOp, AddressNo)
                ,    SearchHelper.StringOp(StreetOp, Street)
                ,    SearchHelper.StringOp(SuburbOp, Suburb)
                ,    SearchHelper.StringOp(CityOp, City)
                ,    SearchHelper.StringOp(PostCodeOp, PostCode)
                ,    SearchHelper.StringOp(StateOp, State)
                ,    VendorCodeNavision
                ,    Active
                ,    ExportSageCodeOp
                ,    SearchHelper.StringOp(CountryOp, Country)
                ,    SearchHelper.StringOp(VendorCodeSageOp, VendorCodeSage)
                 );

            return retAddresss;
        }

        /// <summary>
        /// Map PhoneEmail to Address
        /// </summary>
        /// <param name="addressID">The address id</param>
        /// <param name="phoneEmailID">The phone email id</param>
        public void MapPhoneEmailToAddress(int addressID, int phoneEmailID)
        {
            // A new repository is built on each call instead of using the static one.
            AddressToPhoneEmailRepository addressToPhoneEmailRepository = new AddressToPhoneEmailRepository("Oblavan");
            AddressToPhoneEmail addressToPhoneEmail = new AddressToPhoneEmail();
            addressToPhoneEmail.AddressID = addressID;
            addressToPhoneEmail.PhoneEmailID = phoneEmailID;

            /* Add address to phone email to the database */
            try
            {
                // Any exception from Add is swallowed, so the method returns normally whether the
                // link was created, already existed or failed for another reason.
                addressToPhoneEmailRepository.Add(addressToPhoneEmail);
            }
            catch (Exception)
            {
                /* Ignore if record already exists! It seems the optimize call does not catch this */
            }
        }

        /// <summary>
        /// Remove the mapping of the Phone Email from the specified address
        /// </summary>
        /// <param name="addressID">The address id</param>
        /// <param name="phoneEmailID">The phone email id</param>
        public void RemovePhoneEmailToAddress(int addressID, int phoneEmailID)
        {
            // Removes the link by the address and phone/email pair, not by the link row's own id;
            // a new repository is created for this call.
            AddressToPhoneEmailRepository addressToPhoneEmailRepository = new AddressToPhoneEmailRepository("Oblavan");
            addressToPhoneEmailRepository.Remove(addressID, phoneEmailID);
        }
    }
}
