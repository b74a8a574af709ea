/*
 * Provides vendor data operations on top of one static VendorRepository shared by all instances.
 * Inserts, saves and removals call the repository once per item. Batch reads have two forms: an
 * obsolete per-id loop and a string overload that makes one repository call. Search reads typed
 * values from fixed slots of a WCFSearchParameter, combines the text filters with
 * SearchHelper.StringOp and passes sixteen arguments to the repository.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A centralised business logic class that houses the logic for Vendors
    /// </summary>
	public class VendorDataController : IDALDataController<Vendor>
	{
        static VendorRepository repository;

        static VendorDataController()
        {
        	// The static constructor builds the shared repository once, before any member of this
        	// class runs.
        	repository = new VendorRepository("Oblavan");
        }

        /// <summary>
        /// GetOne object
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public Vendor GetOne(int iD)
        {
            return repository.GetVendorByVendorID(iD);
        }

        /// <summary>
        /// GetMany records
        /// </summary>
        /// <param name="iD"></param>
        /// <returns>An empty list will be returned if no records are found.</returns>
        [Obsolete()]
        public List<Vendor> GetMany(List<int> iD)
        {
            // The Obsolete attribute makes callers get a compiler warning. This loop costs one
            // repository call per id, while the string overload below fetches the batch in a
            // single call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Vendor.GetMany.");
            }

            List<Vendor> results = new List<Vendor>();

            foreach (int identifier in iD)
            {
               results.Add(repository.GetVendorByVendorID(identifier));
            }

            return results;

        }

        /// <summary>
        /// GetMany records
        /// </summary>
        /// <param name="iDs">A ; delimited string of ids</param>
        /// <returns>An empty list will be returned if no records are found.</returns>
        public List<Vendor> GetMany(string iDs)
        {
            List<Vendor> results = new List<Vendor>();

            // Null or "" returns an empty list without calling the repository. Splitting the
            // delimited ids is left to GetManyVendorByVendorIDs.
            if (string.IsNullOrEmpty(iDs))
            {
                return results;
            }

            // AddRange copies the repository's items into a fresh list, so the caller never holds
            // the repository's own list object.
            results.AddRange(repository.GetManyVendorByVendorIDs(iDs));

            return results;
        }
        
        /// <summary>
        /// Get all objects
        /// </summary>
        /// <returns></returns>
        public List<Vendor> GetAll()
        {
            return repository.GetAllFromVendor();
        }

        /// <summary>
        /// Insert one domain object
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
	    public Vendor InsertOne(Vendor domainObject)
	    {
	        repository.Add(domainObject);
	        // The argument itself is returned after Add, so the caller sees any change the
	        // repository made to it.
	        return domainObject;
	    }

        /// <summary>
        /// Insert many  Vendor
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
	    public List<Vendor> InsertMany(List<Vendor> domainObject)
	    {
	        List<Vendor> result = new List<Vendor>();
	        // Each item is added and then recorded. If Add throws, earlier items stay stored and
	        // no partial result is returned.
	        foreach (Vendor item in domainObject)
	        {
	            repository.Add(item);
	            result.Add(item);
	        }
	        return result;
	    }

        /// <summary>
        /// Update one
        /// </summary>
        /// <param name="domainObject"></param>
	    public void UpdateOne(Vendor domainObject)
	    {
	        repository.Save(domainObject);
	    }

        /// <summary>
        /// Update many  Vendor
        /// </summary>
        /// <param name="domainObject"></param>
	    public void UpdateMany(List<Vendor> domainObject)
	    {
	        foreach (Vendor item in domainObject)
	        {
	            repository.Save(item);
	        }
	    }

        /// <summary>
        /// Delete one
        /// </summary>
        /// <param name="domainObject"></param>
	    public void DeleteOne(Vendor domainObject)
	    {
            // Only VendorID is passed on, and a null vendor throws NullReferenceException first.
            repository.Remove(domainObject.VendorID);
	    }

        /// <summary>
        /// Delete many  Vendor
        /// </summary>
        /// <param name="domainObject"></param>
	    public void DeleteMany(List<Vendor> domainObject)
	    {
	        foreach (Vendor item in domainObject)
	        {
	            repository.Remove(item.VendorID);
	        }
	    }

        /// <summary>
        /// Search for Vendors
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<Vendor> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects 0 to 2 are Active, UsesLocation and Lat. Each is an unboxing cast, so
            // a slot must hold null or a boxed value of exactly that type. A boxed double in slot
            // 2 throws InvalidCastException.
            bool? _Active = (bool?)domainObject.SearchObjects[0];
            bool? _UsesLocation = (bool?)domainObject.SearchObjects[1];
            decimal? _Lat = (decimal?)domainObject.SearchObjects[2];

            int? _VendorID = domainObject.SearchInts[0];
            int? _LocationID = domainObject.SearchInts[2];
            string _VendorCode_Operand = domainObject.SearchStrings[0];
            int? _VendorCode = domainObject.SearchInts[3];
            // VendorType comes from SearchInts[1], between VendorID and LocationID. A null int?
            // stays null, and a value is narrowed to short, so values outside the short range wrap
            // or throw depending on the overflow-checking setting.
            short? _VendorType = (short?)domainObject.SearchInts[1];
            string _VendorName_Operand = domainObject.SearchStrings[1];
            int? _VendorName = domainObject.SearchInts[4];
            string _VendorTelephone_Operand = domainObject.SearchStrings[2];
            int? _VendorTelephone = domainObject.SearchInts[5];
            string _VendorFax_Operand = domainObject.SearchStrings[3];
            int? _VendorFax = domainObject.SearchInts[6];
            string _VendorWebsite_Operand = domainObject.SearchStrings[4];
            int? _VendorWebsite = domainObject.SearchInts[7];
            string _VendorEmail_Operand = domainObject.SearchStrings[5];
            int? _VendorEmail = domainObject.SearchInts[8];
            string _Comments_Operand = domainObject.SearchStrings[6];
            int? _Comments = domainObject.SearchInts[9];
            int? _Flags_Operand = domainObject.SearchInts[10];
            int? _LastUpdatedBy = domainObject.SearchInts[11];
            string _CreatedBy_Operand = domainObject.SearchStrings[7];

            // The six text filters each combine an int slot and a string slot through
            // SearchHelper.StringOp. Flags, LastUpdatedBy and CreatedBy are passed uncombined, and
            // the argument order must match GetVendorSearch.
            return repository.GetVendorSearch(_VendorID, SearchHelper.StringOp(_VendorCode, _VendorCode_Operand), SearchHelper.StringOp(_VendorName, _VendorName_Operand), _Active, _VendorType, SearchHelper.StringOp(_VendorTelephone, _VendorTelephone_Operand), SearchHelper.StringOp(_VendorFax, _VendorFax_Operand), _UsesLocation, _Lat, SearchHelper.StringOp(_VendorWebsite, _VendorWebsite_Operand), SearchHelper.StringOp(_VendorEmail, _VendorEmail_Operand), SearchHelper.StringOp(_Comments, _Comments_Operand), _LocationID, _Flags_Operand, _LastUpdatedBy, _CreatedBy_Operand);


        }
	}
}
