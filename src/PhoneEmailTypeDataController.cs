/*
 * Reads, writes and searches PhoneEmailType records through a single static repository created by
 * the static constructor before first use. List methods run the matching single-record call per
 * item, in order. Search turns the positional fields of a WCFSearchParameter into the repository's
 * search arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Passes each call for PhoneEmailType records to one repository shared by every instance of
    /// this controller.
    /// </summary>
    public class PhoneEmailTypeDataController : IDALDataController<PhoneEmailType>
    {

        #region Declaration

        /// <summary>
        /// Only the static constructor assigns this field, so once the type has initialised it
        /// holds the repository built there.
        /// </summary>
        private static PhoneEmailTypeRepository repository;

        #endregion

        #region Constructor

        static PhoneEmailTypeDataController()
        {
            repository = new PhoneEmailTypeRepository("Oblavan");
        }

        #endregion

        #region Interface IDataController

        public PhoneEmailType GetOne(int iD)
        {
            return repository.GetPhoneEmailTypeByPhoneEmailTypeID(iD);
        }

        /// <summary>
        /// Throws before querying when the list is null; each ID then costs one repository lookup,
        /// and the result lines up index by index with the input.
        /// </summary>
        public List<PhoneEmailType> GetMany(List<int> iD)
        {
            if (iD == null) throw new System.Exception("You must supply an id for PhoneEmailType.GetMany.");

            List<PhoneEmailType> results = new List<PhoneEmailType>();
            foreach (int id in iD)
            {
                results.Add(repository.GetPhoneEmailTypeByPhoneEmailTypeID(id));
            }
            return results;
        }

        public List<BusinessEntities.PhoneEmailType> GetAll()
        {
            return repository.GetAllFromPhoneEmailType();
        }

        public PhoneEmailType InsertOne(PhoneEmailType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns its own new list, so changing that list does not affect the caller's input list,
        /// though both hold the same objects.
        /// </summary>
        public List<BusinessEntities.PhoneEmailType> InsertMany(List<PhoneEmailType> domainObject)
        {

            List<PhoneEmailType> result = new List<PhoneEmailType>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        public void UpdateOne(PhoneEmailType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<PhoneEmailType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(PhoneEmailType domainObject)
        {
            repository.Remove(domainObject.PhoneEmailTypeID);
        }

        public void DeleteMany(List<PhoneEmailType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.PhoneEmailTypeID);
            }
        }
        #endregion

        /// <summary>
        /// This search takes no object filter: SearchInts[0] and [1] pass straight through,
        /// SearchInts[2] pairs with SearchStrings[0] via SearchHelper.StringOp, then SearchInts[3],
        /// [4] and SearchStrings[1] follow; too few entries throw on indexing.
        /// </summary>
        public List<PhoneEmailType> Search(WCFSearchParameter domainObject) => repository.GetPhoneEmailTypeSearch(
            domainObject.SearchInts[0],
            domainObject.SearchInts[1],
            SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]),
            domainObject.SearchInts[3],
            domainObject.SearchInts[4],
            domainObject.SearchStrings[1]);

    }
}
