using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Like the others, it shares one static repository and does not implement IDALDataController.
    /// </summary>
    public class WeighingDataDetailDataController
    {
        private static WeighingDataDetailRepository repository;

        /// <summary>
        /// Static controller constructor.
        /// </summary>
        static WeighingDataDetailDataController()
        {
            // Create repository for the connection string provided
            repository = new WeighingDataDetailRepository("Oblavan");
        }




        /// <summary>
        /// Get one object from database using a specific primary key.
        /// </summary>
        public WeighingDataDetail GetOne(int iD)
        {
            return repository.GetWeighingDataDetailByWeighingDataDetailID(iD);
        }

        /// <summary>
        /// Get many objects from database using specific primary keys.
        /// </summary>
        public List<WeighingDataDetail> GetMany(List<int> iD)
        {
            List<WeighingDataDetail> results = new List<WeighingDataDetail>();

            // Only a null list throws; an empty one yields an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for WeighingDataDetail.GetMany.");
            }

            // One lookup per id, keeping order and duplicates.
            foreach (int singleiD in iD)
            {
                results.Add(repository.GetWeighingDataDetailByWeighingDataDetailID(singleiD));
            }

            return results;
        }

        /// <summary>
        /// Get a list of all objects of type WeighingDataDetail from database.
        /// </summary>
        public List<WeighingDataDetail> GetAll()
        {
            return repository.GetAllFromWeighingDataDetail();
        }

        /// <summary>
        /// Insert one object to database.
        /// </summary>
        public WeighingDataDetail InsertOne(WeighingDataDetail domainObject)
        {
            // The passed instance is returned after Add.
            repository.Add(domainObject);

            return domainObject;
        }

        public List<WeighingDataDetail> InsertMany(List<WeighingDataDetail> domainObject)
        {
            List<WeighingDataDetail> results = new List<WeighingDataDetail>();

            // Items are added one by one with no transaction.
            foreach (WeighingDataDetail singleDomainObject in domainObject)
            {
                repository.Add(singleDomainObject);

                results.Add(singleDomainObject);
            }

            return results;
        }

        /// <summary>
        /// Update one object inside database.
        /// </summary>
        public void UpdateOne(WeighingDataDetail domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many objects inside database.
        /// </summary>
        public void UpdateMany(List<WeighingDataDetail> domainObject)
        {
            foreach (WeighingDataDetail singleDomainObject in domainObject)
            {
                repository.Save(singleDomainObject);
            }
        }

        /// <summary>
        /// Delete one object from database.
        /// </summary>
        public void DeleteOne(WeighingDataDetail domainObject)
        {
            // Only WeighingDataDetailID is used to delete.
            repository.Remove(domainObject.WeighingDataDetailID);
        }

        /// <summary>
        /// Delete many objects from database.
        /// </summary>
        public void DeleteMany(List<WeighingDataDetail> domainObject)
        {
            foreach (WeighingDataDetail singleDomainObject in domainObject)
            {
                repository.Remove(singleDomainObject.WeighingDataDetailID);
            }
        }



        /// <summary>
        /// Perform specific search using controller.
        /// </summary>
        public List<WeighingDataDetail> Search(WCFSearchParameter domainObject)
        {
            // Ids come from SearchBigInts, weights and property text from SearchStrings, and flags
            // from SearchInts, at fixed positions.
            long? weighingDataDetailID = domainObject.SearchBigInts[0];
            long? weighingDataID = domainObject.SearchBigInts[1];
            long? weighingtackheapes = domainObject.SearchBigInts[2];
            string weighingTackHeapProperty = domainObject.SearchStrings[0];
            string containerWeight = domainObject.SearchStrings[1];
            string enteredWeight = domainObject.SearchStrings[2];
            int? statusFlag = domainObject.SearchInts[0];
            int? user = domainObject.SearchInts[1];
            int? row = domainObject.SearchInts[2];
            int? wtHeapPropertyIDOp = domainObject.SearchInts[3];
            // Two int/string pairs are combined through SearchHelper.StringOp, and containerWeight
            // is passed last, after user and row.
            return repository.GetWeighingDataDetailSearch(weighingDataDetailID, weighingDataID, weighingtackheapes, SearchHelper.StringOp(statusFlag, weighingTackHeapProperty), SearchHelper.StringOp(wtHeapPropertyIDOp, enteredWeight), user, row, containerWeight);
        }
    }
}
