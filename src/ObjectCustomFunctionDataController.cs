using System;
using System.Collections.Generic;
using Global = BraveNor.LIMS.DAL.BusinessLogic.Global;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for ObjectCustomFunction records. It passes CRUD calls to the shared repository
    /// and maps a service search parameter onto the repository search.
    /// </summary>
    public class ObjectCustomFunctionDataController : IDALDataController<ObjectCustomFunction>
    {
        static ObjectCustomFunctionRepository repository;

        /// <summary>
        /// The static constructor runs once per AppDomain, so one ObjectCustomFunctionRepository
        /// built with "Oblavan" serves all instances.
        /// </summary>
        static ObjectCustomFunctionDataController()
        {
            repository = new ObjectCustomFunctionRepository("Oblavan");
        }

        #region IDALController Members

        /// <summary>
        /// returns single item of ObjectCustomFunction
        /// </summary>
        /// <param name="iD">ObjectCustomFunction ID</param>
        /// <returns></returns>
        public ObjectCustomFunction GetOne(int iD)
        {
            return repository.GetObjectCustomFunctionByObjectCustomFunctionID(iD);
        }

        /// <summary>
        /// returns a list of ObjectCustomFunction objects based on a list of ids
        /// </summary>
        /// <param name="iD">array of ids</param>
        /// <returns></returns>
        public List<ObjectCustomFunction> GetMany(List<int> iD)
        {
            // A null list throws, but an empty list yields an empty result.
            if (iD == null) throw new Exception("You must supply an id for ObjectCustomFunction.GetMany.");

            List<ObjectCustomFunction> results = new List<ObjectCustomFunction>();
            // There is one lookup per id in input order. Duplicate ids are fetched and returned
            // again.
            for (int i = 0; i < iD.Count; i++)
            {
                results.Add(repository.GetObjectCustomFunctionByObjectCustomFunctionID(iD[i]));
            }

            return results;

        }
        /// <summary>
        /// Get All ObjectCustomFunction.
        /// </summary>
        /// <returns></returns>
        public List<ObjectCustomFunction> GetAll()
        {
            return repository.GetAllFromObjectCustomFunction();
        }

        /// <summary>
        /// inserts one ObjectCustomFunction.
        /// </summary>
        /// <param name="domainObject">object to save</param>
        /// <returns></returns>
        public ObjectCustomFunction InsertOne(ObjectCustomFunction domainObject)
        {
            // Returns the same object that was passed in, not a fresh read from storage.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// inserts many ObjectCustomFunction objects.
        /// </summary>
        /// <param name="domainObject">list of objects to save</param>
        /// <returns></returns>
        public List<ObjectCustomFunction> InsertMany(List<ObjectCustomFunction> domainObject)
        {
            List<ObjectCustomFunction> results = new List<ObjectCustomFunction>();
            // There is no transaction around the loop. Items added before a failure stay stored. A
            // null list throws from the foreach.
            foreach (ObjectCustomFunction item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }
            return results;
        }

        /// <summary>
        /// updates one ObjectCustomFunction
        /// </summary>
        /// <param name="domainObject">object to update</param>
        public void UpdateOne(ObjectCustomFunction domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// updates many ObjectCustomFunction
        /// </summary>
        /// <param name="domainObject">list of objects to update</param>
        public void UpdateMany(List<ObjectCustomFunction> domainObject)
        {
            // Saves run one by one, and a failure leaves earlier saves applied.
            foreach (ObjectCustomFunction item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// deletes one ObjectCustomFunction
        /// </summary>
        /// <param name="domainObject">object to delete</param>
        public void DeleteOne(ObjectCustomFunction domainObject)
        {
            // Only ObjectCustomFunctionID is used to find the row.
            repository.Remove(domainObject.ObjectCustomFunctionID);
        }

        /// <summary>
        /// deletes many ObjectCustomFunction
        /// </summary>
        /// <param name="domainObject">list of ObjectCustomFunctions to delete</param>
        public void DeleteMany(List<ObjectCustomFunction> domainObject)
        {
            foreach (ObjectCustomFunction item in domainObject)
            {
                repository.Remove(item.ObjectCustomFunctionID);
            }
        }

        #endregion

        /// <summary>
        /// Search from GetObjectCustomFunctionSearch
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<ObjectCustomFunction> Search(WCFSearchParameter domainObject)
        {
            // The parameter needs at least five SearchInts and three SearchStrings, otherwise
            // indexing throws. Unlike the other searches, this one reads no SearchObjects.
            int? pgObjectCustomFunctionID = domainObject.SearchInts[0];
            int? pgObjectCustomFunctionIDOP = domainObject.SearchInts[1];
            int? pgObjectCustomFunctionType = domainObject.SearchInts[2];
            int? pgObjectCustomFunctionTypeOP = domainObject.SearchInts[3];
            int? pgObjectCustomFunctionEntryType = domainObject.SearchInts[4];
            string pgObjectCustomFunction = domainObject.SearchStrings[0];
            string pgObjectCustomFunctionOP = domainObject.SearchStrings[1];
            string pgObjectCustomFunctionLocation = domainObject.SearchStrings[2];

            return repository.GetObjectCustomFunctionSearch(
                pgObjectCustomFunctionID,
                SearchHelper.StringOp(pgObjectCustomFunctionIDOP, pgObjectCustomFunction),
                SearchHelper.StringOp(pgObjectCustomFunctionType, pgObjectCustomFunctionOP),
                pgObjectCustomFunctionTypeOP,
                pgObjectCustomFunctionEntryType,
                pgObjectCustomFunctionLocation);
        }
    }
}
