using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.SqlClient;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Passes each NormaliseSetDetail call on to one shared repository; no filtering or validation
    /// beyond the null check in GetMany is applied here.
    /// </summary>
    public class NormaliseSetDetailDataController : IDALDataController<NormaliseSetDetail>
    {
        private static NormaliseSetDetailRepository repository;

        /// <summary>
        /// Runs once per AppDomain, so every controller instance shares the same repository and its
        /// connection name.
        /// </summary>
        static NormaliseSetDetailDataController()
        {
            // Create the repository instance
            repository = new NormaliseSetDetailRepository("Oblavan");
        }

        /// <summary>
        /// Gets the NormaliseSetDetail for the given NormaliseSetDetailID
        /// </summary>
        public NormaliseSetDetail GetOne(int ID)
        {
            return repository.GetNormaliseSetDetailByNormaliseSetDetailID(ID);
        }

        /// <summary>
        /// Gets the NormaliseSetDetail for the given NormaliseSetDetailIDs
        /// </summary>
        public List<NormaliseSetDetail> GetMany(List<int> ID)
        {
            // Only a null list is rejected; an empty list returns an empty result without touching
            // the repository.
            if (ID == null)
                throw new Exception("You must supply an id for NormaliseSetDetails.GetMany.");
            List<NormaliseSetDetail> objs = new List<NormaliseSetDetail>();
            // One repository lookup per ID, in input order; duplicate IDs give duplicate entries,
            // and whatever the repository returns for a missing ID is added as is.
            foreach (int v in ID)
            {
                objs.Add(repository.GetNormaliseSetDetailByNormaliseSetDetailID(v));
            }
            return objs;
        }

        /// <summary>
        /// Gets the NormaliseSetDetail for the given NormaliseSetIDs
        /// </summary>
        public List<NormaliseSetDetail> GetNormaliseSetDetailByNormaliseSetID(int normaliseSetID)
        {
            return repository.GetNormaliseSetDetailByNormaliseSetID(normaliseSetID);
        }

        /// <summary>
        /// Gets all the NormaliseSetDetails.
        /// </summary>
        public List<NormaliseSetDetail> GetAll()
        {
            return repository.GetAllFromNormaliseSetDetail();
        }

        /// <summary>
        /// Inserts the NormaliseSetDetail into database - Returns the object with ID populated
        /// </summary>
        public NormaliseSetDetail InsertOne(NormaliseSetDetail domainObject)
        {
            // The same instance is returned, so any ID the repository writes back onto it is
            // visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts the NormaliseSetDetails into database - Returns the object with ID populated
        /// </summary>
        public List<NormaliseSetDetail> InsertMany(List<NormaliseSetDetail> domainObject)
        {
            List<NormaliseSetDetail> objs = new List<NormaliseSetDetail>();
            // Items are added one at a time with no rollback; if one fails, the earlier ones stay
            // inserted. A null list throws when enumerated.
            foreach (NormaliseSetDetail obj in domainObject)
            {
                repository.Add(obj);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Updates the NormaliseSetDetail.
        /// </summary>
        public void UpdateOne(NormaliseSetDetail domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates the NormaliseSetDetails.
        /// </summary>
        public void UpdateMany(List<NormaliseSetDetail> domainObject)
        {
            foreach (NormaliseSetDetail obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Deletes the NormaliseSetDetail.
        /// </summary>
        public void DeleteOne(NormaliseSetDetail domainObject)
        {
            // Only the ID is passed on, so the rest of the object's state is ignored for deletion.
            repository.Remove(domainObject.NormaliseSetDetailID);
        }

        /// <summary>
        /// Deletes the NormaliseSetDetails.
        /// </summary>
        public void DeleteMany(List<NormaliseSetDetail> domainObject)
        {
            foreach (NormaliseSetDetail obj in domainObject)
            {
                repository.Remove(obj.NormaliseSetDetailID);
            }
        }

        /// <summary>
        /// Searches NormaliseSetDetails.
        /// </summary>
        public List<NormaliseSetDetail> Search(WCFSearchParameter domainObject)
        {
            // Positions are fixed by the client: SearchObjects must be an object array whose first
            // item is a bool or null, SearchInts needs at least 7 entries and SearchStrings at
            // least 3, otherwise a cast or index exception is thrown. SearchInts[3] and [4] choose
            // the string operator for SearchStrings[0] and [1].
            return repository.GetNormaliseSetDetailSearch(
                (bool?)domainObject.SearchObjects[0],
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                domainObject.SearchInts[2],
                SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[0]),
                SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[1]),
                domainObject.SearchInts[5],
                domainObject.SearchInts[6],
                domainObject.SearchStrings[2]
            );
        }
    }
}
