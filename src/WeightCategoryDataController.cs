using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Adds a lookup by location to the standard controller methods.
    /// </summary>
    public class WeightCategoryDataController : IDALDataController<WeightCategory>
    {
        private static WeightCategoryRepository repository;

        /// <summary>
        /// Static controller constructor.
        /// </summary>
        static WeightCategoryDataController()
        {
            // Create repository for the connection string provided
            repository = new WeightCategoryRepository("Oblavan");
        }




        /// <summary>
        /// Get one object from database using a specific primary key.
        /// </summary>
        public WeightCategory GetOne(int iD)
        {
            return repository.GetWeightCategoryByWeightCategoryID(iD);
        }

        /// <summary>
        /// Returns one WeightCategory for a location, not a list.
        /// </summary>
        public WeightCategory GetWeightCategoryByLocationID(int locationIDField)
        {
            return repository.GetWeightCategoryByLocationID(locationIDField);
        }

        /// <summary>
        /// Get many objects from database using specific primary keys.
        /// </summary>
        public List<WeightCategory> GetMany(List<int> iD)
        {
            List<WeightCategory> results = new List<WeightCategory>();

            // Null is refused; an empty list gives an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for WeightCategory.GetMany.");
            }

            // Results follow input order and repeat for duplicates.
            foreach (int singleiD in iD)
            {
                results.Add(repository.GetWeightCategoryByWeightCategoryID(singleiD));
            }

            return results;
        }

        /// <summary>
        /// Get a list of all objects of type WeightCategory from database.
        /// </summary>
        public List<WeightCategory> GetAll()
        {
            return repository.GetAllFromWeightCategory();
        }

        /// <summary>
        /// Insert one object to database.
        /// </summary>
        public WeightCategory InsertOne(WeightCategory domainObject)
        {
            // The caller gets back the same instance it passed in.
            repository.Add(domainObject);

            return domainObject;
        }

        public List<WeightCategory> InsertMany(List<WeightCategory> domainObject)
        {
            List<WeightCategory> results = new List<WeightCategory>();

            // No transaction, so a failure mid-loop leaves earlier adds in place.
            foreach (WeightCategory singleDomainObject in domainObject)
            {
                repository.Add(singleDomainObject);

                results.Add(singleDomainObject);
            }

            return results;
        }

        /// <summary>
        /// Update one object inside database.
        /// </summary>
        public void UpdateOne(WeightCategory domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many objects inside database.
        /// </summary>
        public void UpdateMany(List<WeightCategory> domainObject)
        {
            foreach (WeightCategory singleDomainObject in domainObject)
            {
                repository.Save(singleDomainObject);
            }
        }

        /// <summary>
        /// Delete one object from database.
        /// </summary>
        public void DeleteOne(WeightCategory domainObject)
        {
            // Deletes by WeightCategoryID only.
            repository.Remove(domainObject.WeightCategoryID);
        }

        /// <summary>
        /// Delete many objects from database.
        /// </summary>
        public void DeleteMany(List<WeightCategory> domainObject)
        {
            foreach (WeightCategory singleDomainObject in domainObject)
            {
                repository.Remove(singleDomainObject.WeightCategoryID);
            }
        }



        /// <summary>
        /// Perform specific search using controller.
        /// </summary>
        public List<WeightCategory> Search(WCFSearchParameter domainObject)
        {
            int? weightCategoryID = domainObject.SearchInts[0];
            int? categoryName = domainObject.SearchInts[1];
            // categoryNameOp and locationID both read SearchInts[2], so they always hold the same
            // value.
            int? categoryNameOp = domainObject.SearchInts[2];
            int? locationID = domainObject.SearchInts[2];
            int? lensUnitID = domainObject.SearchInts[3];
            int? creator = domainObject.SearchInts[4];
            int? categoryDesc = domainObject.SearchInts[5];
            string label = domainObject.SearchStrings[0];
            string categoryDescOp = domainObject.SearchStrings[1];
            string jobSpecificAdditions = domainObject.SearchStrings[2];
            // SearchObjects must be an object array whose first item is a bool or null.
            bool? isDisabled = (bool?)domainObject.SearchObjects[0];


            // Two int/string pairs are merged by SearchHelper.StringOp, and the rest go in the
            // repository's own order.
            return repository.GetWeightCategorySearch(weightCategoryID, SearchHelper.StringOp(categoryName, label), SearchHelper.StringOp(categoryNameOp, categoryDescOp), isDisabled, locationID, lensUnitID, jobSpecificAdditions, creator, categoryDesc);
        }
    }
}
