/*
 * Offers NameValueSetMapping records the int-keyed data-controller contract by forwarding each
 * call to a static repository created once in the static constructor. Besides id lookups, it
 * exposes a query by a belongsTo string together with a NameValueSetID. Batch methods loop over
 * their list and call the single-item repository method for each element in order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for NameValueSetMapping records, backed by one shared repository
    /// bound to "Oblavan".
    /// </summary>
    public class NameValueSetMappingDataController : IDALDataController<NameValueSetMapping>
    {
        /// <summary>
        /// One instance per type, shared by every controller object.
        /// </summary>
        static NameValueSetMappingRepository repository;
        static NameValueSetMappingDataController()
        {
            repository = new NameValueSetMappingRepository("Oblavan");
        }
        #region IDALDataController<NameValueSetMapping> Members

        public NameValueSetMapping GetOne(int iD)
        {
            return repository.GetNameValueSetMappingByNameValueSetMappingID(iD);
        }

        /// <summary>
        /// Null throws a plain Exception; an empty list yields an empty result; duplicate ids give
        /// duplicate entries.
        /// </summary>
        public List<NameValueSetMapping> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for NameValueSetMapping.GetMany.");
            }
            List<NameValueSetMapping> myList = new List<NameValueSetMapping>();
            foreach (int myID in iD)
            {
                myList.Add(repository.GetNameValueSetMappingByNameValueSetMappingID(myID));
            }
            return myList;
        }

        public List<NameValueSetMapping> GetAll()
        {
            return repository.GetAllFromNameValueSetMapping();
        }

        /// <summary>
        /// Both filters go to the repository unchanged; this layer checks neither for null nor for
        /// range.
        /// </summary>
        public List<NameValueSetMapping> GetNameValueSetMappingByBelongsToAndByNameValueSetID(string belongsTo, int nameValueSetID)
        {
            return repository.GetNameValueSetMappingByBelongsToAndByNameValueSetID(belongsTo, nameValueSetID);
        }

        public NameValueSetMapping InsertOne(NameValueSetMapping domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// A null list throws at the foreach; the result is a new list holding the same references
        /// in input order.
        /// </summary>
        public List<NameValueSetMapping> InsertMany(List<NameValueSetMapping> domainObject)
        {
            List<NameValueSetMapping> myList = new List<NameValueSetMapping>();
            foreach (NameValueSetMapping myObj in domainObject)
            {
                repository.Add(myObj);
                myList.Add(myObj);
            }
            return myList;
        }

        public void UpdateOne(NameValueSetMapping domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// One Save per item; an exception stops the loop with the earlier items already saved.
        /// </summary>
        public void UpdateMany(List<NameValueSetMapping> domainObject)
        {
            foreach (NameValueSetMapping myObj in domainObject)
            {
                repository.Save(myObj);
            }
        }

        public void DeleteOne(NameValueSetMapping domainObject)
        {
            repository.Remove(domainObject.NameValueSetMappingID);
        }

        /// <summary>
        /// Only NameValueSetMappingID is read from each item, so a null entry throws.
        /// </summary>
        public void DeleteMany(List<NameValueSetMapping> domainObject)
        {
            foreach (NameValueSetMapping myObj in domainObject)
            {
                repository.Remove(myObj.NameValueSetMappingID);
            }
        }

        public List<NameValueSetMapping> Search(WCFSearchParameter domainObject)
        {
            return new List<NameValueSetMapping>();
        }
        #endregion
    }
}
