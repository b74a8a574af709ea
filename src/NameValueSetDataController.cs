/*
 * Gives NameValueSet records an int-keyed create, read, update, delete and search API by
 * delegating each call to the static repository built in the static constructor. List methods loop
 * over their input and call the single-item repository method once per element. Search turns a
 * WCFSearchParameter into the repository's positional argument list.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for NameValueSet records. Every operation passes straight to one
    /// repository bound to "Oblavan", so no caching or validation happens here.
    /// </summary>
    public class NameValueSetDataController : IDALDataController<NameValueSet>
    {
        /// <summary>
        /// Shared across all instances; the static constructor below builds it once, before any
        /// method can run.
        /// </summary>
        static NameValueSetRepository repository;
        static NameValueSetDataController()
        {
            repository = new NameValueSetRepository("Oblavan");
        }
        #region IDALDataController<NameValueSet> Members

        public NameValueSet GetOne(int iD)
        {
            return repository.GetNameValueSetByNameValueSetID(iD);
        }

        /// <summary>
        /// Throws a plain Exception for a null list; an empty list gives an empty result, and each
        /// id, duplicates included, costs one repository lookup.
        /// </summary>
        public List<NameValueSet> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for NameValueSet.GetMany.");
            }
            List<NameValueSet> myList = new List<NameValueSet>();
            foreach (int myID in iD)
            {
                myList.Add(repository.GetNameValueSetByNameValueSetID(myID));
            }
            return myList;
        }

        public List<NameValueSet> GetAll()
        {
            return repository.GetAllFromNameValueSet();
        }

        public NameValueSet InsertOne(NameValueSet domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list of the same references in input order; items added before a failing
        /// Add stay added.
        /// </summary>
        public List<NameValueSet> InsertMany(List<NameValueSet> domainObject)
        {
            List<NameValueSet> myList = new List<NameValueSet>();
            foreach (NameValueSet myObj in domainObject)
            {
                repository.Add(myObj);
                myList.Add(myObj);
            }
            return myList;
        }

        public void UpdateOne(NameValueSet domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<NameValueSet> domainObject)
        {
            foreach (NameValueSet myObj in domainObject)
            {
                repository.Save(myObj);
            }
        }

        public void DeleteOne(NameValueSet domainObject)
        {
            repository.Remove(domainObject.NameValueSetID);
        }

        /// <summary>
        /// Removes by NameValueSetID alone, one call per item, so a null entry throws and stops the
        /// loop with the earlier items already removed.
        /// </summary>
        public void DeleteMany(List<NameValueSet> domainObject)
        {
            foreach (NameValueSet myObj in domainObject)
            {
                repository.Remove(myObj.NameValueSetID);
            }
        }

        public List<NameValueSet> Search(WCFSearchParameter domainObject)
        {
            // Needs SearchObjects[0] to be null or a boxed bool, plus at least nine SearchInts and
            // three SearchStrings, or the unpacking throws.
            bool? mb1 = (bool?)domainObject.SearchObjects[0];
            int? mi1 = domainObject.SearchInts[0];
            int? mi2 = domainObject.SearchInts[1];
            int? mi3 = domainObject.SearchInts[2];
            int? mi4 = domainObject.SearchInts[3];
            int? mi5 = domainObject.SearchInts[4];
            int? mi6 = domainObject.SearchInts[5];
            int? mi7 = domainObject.SearchInts[6];
            int? mi8 = domainObject.SearchInts[7];
            int? mi9 = domainObject.SearchInts[8];
            string ms1 = domainObject.SearchStrings[0];
            string ms2 = domainObject.SearchStrings[1];
            string ms3 = domainObject.SearchStrings[2];
            // The order differs from the unpacking. SearchInts[2] is passed before [0] and [1].
            // SearchInts[4] pairs with SearchStrings[0] and SearchInts[6] with SearchStrings[2]
            // through SearchHelper.StringOp. SearchStrings[1] goes last unchanged.
            return repository.GetNameValueSetSearch(mb1, mi3, mi1, mi2, mi4, SearchHelper.StringOp(mi5, ms1), SearchHelper.StringOp(mi7, ms3), mi6, mi8, mi9, ms2);
        }
        #endregion
    }
}
