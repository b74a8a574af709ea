using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Every method goes through one static repository that all instances share, so any state the
    /// repository holds is common to every caller.
    /// </summary>
    public class StorageItemTemplateDataController : IDALDataController<StorageItemTemplate>
    {
        /// <summary>
        /// Set once by the static constructor and never reassigned here.
        /// </summary>
        private static StorageItemTemplateRepository repository;

        /// <summary>
        /// Static controller constructor.
        /// </summary>
        static StorageItemTemplateDataController()
        {
            // Create repository for the connection string provided
            repository = new StorageItemTemplateRepository("Oblavan");
        }




        /// <summary>
        /// Get one object from database using a specific primary key.
        /// </summary>
        public StorageItemTemplate GetOne(int iD)
        {
            // The id is passed straight through with no check, so any result for a missing key
            // comes from the repository.
            return repository.GetStorageItemTemplateByStorageTemplateID(iD);
        }

        /// <summary>
        /// Get many objects from database using specific primary keys.
        /// </summary>
        public List<StorageItemTemplate> GetMany(List<int> iD)
        {
            List<StorageItemTemplate> results = new List<StorageItemTemplate>();

            // Only a null list is refused; an empty list returns an empty result with no database
            // call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for StorageItemTemplate.GetMany.");
            }

            // One repository call per id, in list order, so duplicate ids give duplicate entries
            // and the result lines up with the input by index.
            foreach (int singleiD in iD)
            {
                results.Add(repository.GetStorageItemTemplateByStorageTemplateID(singleiD));
            }

            return results;
        }

        /// <summary>
        /// Get a list of all objects of type StorageItemTemplate from database.
        /// </summary>
        public List<StorageItemTemplate> GetAll()
        {
            return repository.GetAllFromStorageItemTemplate();
        }

        /// <summary>
        /// Insert one object to database.
        /// </summary>
        public StorageItemTemplate InsertOne(StorageItemTemplate domainObject)
        {
            // The same instance that was passed in is returned, so any key the repository sets on
            // it is visible to the caller.
            repository.Add(domainObject);

            return domainObject;
        }

        public List<StorageItemTemplate> InsertMany(List<StorageItemTemplate> domainObject)
        {
            List<StorageItemTemplate> results = new List<StorageItemTemplate>();

            // There is no transaction here, so a failure part way leaves the earlier items added
            // and the rest not.
            foreach (StorageItemTemplate singleDomainObject in domainObject)
            {
                repository.Add(singleDomainObject);

                results.Add(singleDomainObject);
            }

            return results;
        }

        /// <summary>
        /// Update one object inside database.
        /// </summary>
        public void UpdateOne(StorageItemTemplate domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many objects inside database.
        /// </summary>
        public void UpdateMany(List<StorageItemTemplate> domainObject)
        {
            foreach (StorageItemTemplate singleDomainObject in domainObject)
            {
                repository.Save(singleDomainObject);
            }
        }

        /// <summary>
        /// Delete one object from database.
        /// </summary>
        public void DeleteOne(StorageItemTemplate domainObject)
        {
            // Only the key is used, so the other fields of the object play no part in the delete.
            repository.Remove(domainObject.StorageTemplateID);
        }

        /// <summary>
        /// Delete many objects from database.
        /// </summary>
        public void DeleteMany(List<StorageItemTemplate> domainObject)
        {
            foreach (StorageItemTemplate singleDomainObject in domainObject)
            {
                repository.Remove(singleDomainObject.StorageTemplateID);
            }
        }




        
        /// <summary>
        /// The positions in SearchObjects, SearchInts and SearchStrings are fixed, so the caller
        /// must fill each array to at least the highest index read, or indexing throws.
        /// </summary>
        public List<StorageItemTemplate> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects must really be an object array, otherwise this cast throws.
            bool? includeDisabled = (bool?)domainObject.SearchObjects[0];
            int? storageTemplateID = domainObject.SearchInts[0];
            int? locationID = domainObject.SearchInts[1];
            int? yearCreated = domainObject.SearchInts[2];
            int? storageTemplateStatusID = domainObject.SearchInts[3];
            int? yearCreatedOp = domainObject.SearchInts[4];
            int? locationIDOp = domainObject.SearchInts[5];
            string searchFilter = domainObject.SearchStrings[0];
            string orderby = domainObject.SearchStrings[1];
            // The status id and the free-text filter are merged into one argument by
            // SearchHelper.StringOp before the repository sees them.
            return repository.GetStorageItemTemplateSearch(includeDisabled, storageTemplateID, locationID, yearCreated, SearchHelper.StringOp(storageTemplateStatusID, searchFilter), yearCreatedOp, locationIDOp, orderby);
        }

        public List<StorageItemTemplate> GetStorageItemTemplateByLocation(int locationID)
        {
            // Ordered by StorageItemTemplateID with an empty filter.
            return repository.GetStorageItemTemplateSearch(null, null, locationID, null, String.Empty, null, null, "StorageItemTemplateID");
        }
    }
}
