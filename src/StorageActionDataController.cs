/*
 * Forwards create, read, update, delete and search calls for storage actions to a repository. The
 * list methods call the single-item repository operation once per element in list order, and
 * Search turns positional filter arrays into one repository query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for sample storage actions. It uses one static repository on the "Oblavan"
    /// connection.
    /// </summary>
    public class StorageActionDataController : IDALDataController<StorageAction>
    {
        #region Private Members
        
        private static StorageActionRepository repository;
 
        #endregion
        
        #region Constructors
        
        static StorageActionDataController()
        {
            repository = new StorageActionRepository("Oblavan");
        }
        
        #endregion
        
        #region IDALDataController Members

        public StorageAction GetOne(int iD)
        {
            return repository.GetStorageActionByStorageActionID(iD);
        }

        /// <summary>
        /// Throws on a null list, and an empty list gives an empty result. Repeated ids are fetched
        /// again and repeated in the result.
        /// </summary>
        public List<StorageAction> GetMany(List<int> iD)
        {
            if(iD == null)
            {
                throw new Exception("You must supply an id for StorageAction.GetMany.");
            }
            
            List<StorageAction> retVal = new List<StorageAction>();
            
            foreach(int id in iD)
            {
                retVal.Add(repository.GetStorageActionByStorageActionID(id));
            }
            
            return retVal;
        }

        public List<StorageAction> GetAll()
        {
            return repository.GetAllFromStorageAction();
        }
        
        /// <summary>
        /// The returned object is the one passed in, not one read back from storage.
        /// </summary>
        public StorageAction InsertOne(StorageAction domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        
        /// <summary>
        /// If an Add throws partway, items added earlier are not undone by this loop.
        /// </summary>
        public List<StorageAction> InsertMany(List<StorageAction> domainObject)
        {
            List<StorageAction> retVal = new List<StorageAction>();
            
            foreach(StorageAction dO in domainObject)
            {
                repository.Add(dO);
                retVal.Add(dO);
            }
            
            return retVal;
        }
        
        public void UpdateOne(StorageAction domainObject)
        {
            repository.Save(domainObject);
        }
        
        public void UpdateMany(List<StorageAction> domainObject)
        {
            foreach(StorageAction dO in domainObject)
            {
                repository.Save(dO);
            }
        }
        
        /// <summary>
        /// Only StorageActionID is read from the object.
        /// </summary>
        public void DeleteOne(StorageAction domainObject)
        {
            repository.Remove(domainObject.StorageActionID);
        }
        
        public void DeleteMany(List<StorageAction> domainObject)
        {
            foreach(StorageAction dO in domainObject)
            {
                repository.Remove(dO.StorageActionID);
            }
        }
        
        /// <summary>
        /// Positions differ from the status type search. In SearchInts, index 0 is the id, 1 the
        /// sort field, 2 the name operator, 3 the page number and 4 the page size; SearchStrings
        /// holds the name and then the abbreviation. There are no length checks, so fewer than 5
        /// ints or 2 strings makes the indexer throw.
        /// </summary>
        public List<StorageAction> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Initialize an object with the incoming parameters 
            int? storageActionID = domainObject.SearchInts[0];
            int? orderByField = domainObject.SearchInts[1];
            int? storageActionNameOperator = domainObject.SearchInts[2];
            int? pageNumber = domainObject.SearchInts[3];
            int? pageSize = domainObject.SearchInts[4];
            string storageActionName = domainObject.SearchStrings[0];
            string abbreviation = domainObject.SearchStrings[1];
  
            // The name and its operator become one value through SearchHelper.StringOp, while the
            // abbreviation is passed unchanged.
            return repository.GetStorageActionSearch(storageActionID, orderByField, SearchHelper.StringOp(storageActionNameOperator, storageActionName), 
                                                                      pageNumber, pageSize, abbreviation);
        }

        #endregion
    }
}
