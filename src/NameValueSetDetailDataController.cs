/*
 * Exposes NameValueSetDetail records through the int-keyed data-controller contract, with each
 * method a thin call into the static repository set up in the static constructor. Beyond the
 * standard members it adds lookups by type id and by an XML list of ids. Search maps a
 * WCFSearchParameter onto the repository's positional search arguments. Batch methods call the
 * single-item repository method once per element in list order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for NameValueSetDetail records, backed by one shared repository
    /// bound to "Oblavan".
    /// </summary>
    public class NameValueSetDetailDataController : IDALDataController<NameValueSetDetail>
    {
        static NameValueSetDetailRepository repository;
        /// <summary>
        /// Runs once before the type is first used; a failure here makes the whole type unusable
        /// with TypeInitializationException.
        /// </summary>
        static NameValueSetDetailDataController()
        {
            repository = new NameValueSetDetailRepository("Oblavan");
        }
        #region IDALDataController<NameValueSetDetail> Members

        public NameValueSetDetail GetOne(int iD)
        {
            return repository.GetNameValueSetDetailByNameValueSetDetailID(iD);
        }

        /// <summary>
        /// Null throws; empty returns empty; there is one lookup per id, with duplicates kept and
        /// order preserved.
        /// </summary>
        public List<NameValueSetDetail> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for NameValueSetDetail.GetMany.");
            }
            List<NameValueSetDetail> myList = new List<NameValueSetDetail>();
            foreach (int myID in iD)
            {
                myList.Add(repository.GetNameValueSetDetailByNameValueSetDetailID(myID));
            }
            return myList;
        }

        public List<NameValueSetDetail> GetAll()
        {
            return repository.GetAllFromNameValueSetDetail();
        }

        public List<NameValueSetDetail> GetNameValueSetDetailByTypeID(int nameKeyValueTypeI)
        {
            return repository.GetNameValueSetDetailByTypeID(nameKeyValueTypeI);
        }

        /// <summary>
        /// Rejects a null or empty XML string before any repository call. The field selector
        /// reaches the repository as the text of FieldName.ToString() rather than as a typed value.
        /// </summary>
        public List<NameValueSetDetail> GetManyByIDs(string strXMLIDs, NameValueSetDetailGetMany FieldName)
        {
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS.");
            }

            return repository.GetManyNameValueSetDetailByIDs(strXMLIDs, FieldName.ToString());
        }

        public NameValueSetDetail InsertOne(NameValueSetDetail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns the input references in a new list; earlier items stay added if a later Add
        /// throws.
        /// </summary>
        public List<NameValueSetDetail> InsertMany(List<NameValueSetDetail> domainObject)
        {
            List<NameValueSetDetail> myList = new List<NameValueSetDetail>();
            foreach (NameValueSetDetail myObj in domainObject)
            {
                repository.Add(myObj);
                myList.Add(myObj);
            }
            return myList;
        }

        public void UpdateOne(NameValueSetDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<NameValueSetDetail> domainObject)
        {
            foreach (NameValueSetDetail myObj in domainObject)
            {
                repository.Save(myObj);
            }
        }

        public void DeleteOne(NameValueSetDetail domainObject)
        {
            repository.Remove(domainObject.NameValueSetDetailID);
        }

        public void DeleteMany(List<NameValueSetDetail> domainObject)
        {
            foreach (NameValueSetDetail myObj in domainObject)
            {
                repository.Remove(myObj.NameValueSetDetailID);
            }
        }

        public List<NameValueSetDetail> Search(WCFSearchParameter domainObject)
        {
            // Reads SearchInts[0..10] and SearchStrings[0..6] by fixed index and uses no
            // SearchObjects, so arrays shorter than eleven and seven entries throw.
            int? mi1 = domainObject.SearchInts[0];
            int? mi2 = domainObject.SearchInts[1];
            int? mi3 = domainObject.SearchInts[2];
            int? mi4 = domainObject.SearchInts[3];
            int? mi5 = domainObject.SearchInts[4];
            int? mi6 = domainObject.SearchInts[5];
            int? mi7 = domainObject.SearchInts[6];
            int? mi8 = domainObject.SearchInts[7];
            int? mi9 = domainObject.SearchInts[8];
            int? mi10 = domainObject.SearchInts[9];
            int? mi11 = domainObject.SearchInts[10];
            string ms1 = domainObject.SearchStrings[0];
            string ms2 = domainObject.SearchStrings[1];
            string ms3 = domainObject.SearchStrings[2];
            string ms4 = domainObject.SearchStrings[3];
            string ms5 = domainObject.SearchStrings[4];
            string ms6 = domainObject.SearchStrings[5];
            string ms7 = domainObject.SearchStrings[6];
            // SearchInts[1..5] pair with SearchStrings[0..4] via SearchHelper.StringOp.
            // SearchInts[8] pairs with SearchStrings[6] and is passed before SearchInts[7].
            // SearchStrings[5] goes last unchanged, so the slot layout must match the repository
            // signature argument by argument.
            return repository.GetNameValueSetDetailSearch(mi1, SearchHelper.StringOp(mi2, ms1), SearchHelper.StringOp(mi3, ms2), SearchHelper.StringOp(mi4, ms3), SearchHelper.StringOp(mi5, ms4), SearchHelper.StringOp(mi6, ms5), mi7, SearchHelper.StringOp(mi9, ms7), mi8, mi10, mi11, ms6);
        }

        #endregion
    }
}
