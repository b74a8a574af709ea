using System.Collections.Generic;
using System;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// SampleCategory Data Controller.
    /// </summary>
    public class SampleCategoryDataController : IDALDataController<SampleCategory>
    {
        /// <summary>
        /// The repository is shared by every instance of this controller, so any state it keeps is
        /// shared across callers and threads.
        /// </summary>
        private static SampleCategoryRepository repository;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static SampleCategoryDataController()
        {
            // The static constructor runs once, before first use; if the repository constructor
            // throws here, every later use of this type throws TypeInitializationException.
            repository = new SampleCategoryRepository("Oblavan");
        }


        /// <summary>
        /// Process Gets a SampleCategory with a SampleCategoryID
        /// </summary>
        /// <param name="iD">The SampleCategoryID to checkout.</param>
        public SampleCategory GetOne(int iD)
        {
            return repository.GetSampleCategoryBySampleCategoryID(iD);
        }

        /// <summary>
        /// Process Gets a SampleCategory with a LocationID
        /// </summary>
        /// <param name="iD">The LocationID to checkout.</param>
        public SampleCategory GetSampleCategoryByLocationID(int locationIDField)
        {
            return repository.GetSampleCategoryByLocationID(locationIDField);
        }


        /// <summary>
        /// Process Gets Many SampleCategorys with a list of SampleCategoryIDs
        /// </summary>
        /// <param name="iD">The SampleCategoryID's to checkout.</param>
        public List<SampleCategory> GetMany(List<int> iD)
        {
            if(iD == null)
            {
                // A null list is rejected, but an empty list is accepted and gives an empty
                // result.
                throw new Exception("You must supply an id for SampleCategory.GetMany.");
            }

            var results = new List<SampleCategory>();
            // Each id costs its own repository lookup, and results keep the input order; duplicate
            // ids give duplicate entries.
            foreach (int id in iD)
            {
                results.Add(repository.GetSampleCategoryBySampleCategoryID(id));
            }

            return results;
        }

        /// <summary>
        /// Process Gets all SampleCategorys.
        /// </summary>
        public List<SampleCategory> GetAll()
        {
            return repository.GetAllFromSampleCategory();
        }
        

        /// <summary>
        /// Process Inserts the specified SampleCategory.
        /// </summary>
        /// <param name="domainObject">The SampleCategory domain object.</param>
        public SampleCategory InsertOne(SampleCategory domainObject)
        {
            // The same instance that was passed in is returned, so anything Add sets on it, such
            // as a generated key, is visible to the caller.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Process Inserts the many SampleCategorys.
        /// </summary>
        /// <param name="domainObject">The SampleCategory domain objects.</param>
        public List<SampleCategory> InsertMany(List<SampleCategory> domainObject)
        {
            var results = new List<SampleCategory>();

            // There is no transaction here; if one Add throws, the items already added stay stored
            // and the rest are skipped.
            foreach (SampleCategory sampleCategory in domainObject)
            {
                repository.Add(sampleCategory);
                results.Add(sampleCategory);
            }

            return results;
        }

        /// <summary>
        /// Process Updates the specified SampleCategory.
        /// </summary>
        /// <param name="domainObject">The SampleCategory domain object.</param>
        public void UpdateOne(SampleCategory domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Process Updates the many SampleCategorys.
        /// </summary>
        /// <param name="domainObject">The SampleCategory domain objects.</param>
        public void UpdateMany(List<SampleCategory> domainObject)
        {
            foreach (SampleCategory sampleCategory in domainObject)
            {
                repository.Save(sampleCategory);
            }
        }

        
        /// <summary>
        /// Process Deletes the specified SampleCategory.
        /// </summary>
        /// <param name="domainObject">The SampleCategory domain object.</param>
        public void DeleteOne(SampleCategory domainObject)
        {
            // Only the ID is used for the delete, so the other fields of the object have no
            // effect.
            repository.Remove(domainObject.SampleCategoryID);
        }
        

        /// <summary>
        /// Process Deletes the many SampleCategorys.
        /// </summary>
        /// <param name="domainObject">The SampleCategory domain objects.</param>
        public void DeleteMany(List<SampleCategory> domainObject)
        {
            // Each delete is its own call, so a failure partway leaves the earlier rows removed.
            foreach (SampleCategory sampleCategory in domainObject)
            {
                repository.Remove(sampleCategory.SampleCategoryID);
            }
        }

        /// <summary>
        /// Searching Method for SampleCategory.
        /// </summary>
        /// <param name="domainObject">the WCFSearchParameters object containing all of the search parameters</param>
        /// <returns>List of SampleCategory objects based on the search parameters</returns>
        public List<SampleCategory> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // SearchObjects is indexed directly with no null check, unlike the lists below; a null
            // or empty SearchObjects throws, and a non-bool value at slot 0 fails the cast.
            bool? active = (bool?)domainObject.SearchObjects[0];
            // ElementAtOrDefault gives null for a missing slot, so a short or null SearchInts list
            // turns the missing filters into nulls instead of throwing.
            int? sampleCategoryID = domainObject.SearchInts?.ElementAtOrDefault<int?>(0);
            int? sampleCategoryIDOp = domainObject.SearchInts?.ElementAtOrDefault<int?>(1);
            int? asJobSampleCategoryIDOp = domainObject.SearchInts?.ElementAtOrDefault<int?>(2);
            int? locationID = domainObject.SearchInts?.ElementAtOrDefault<int?>(3);
            int? locationIDOp = domainObject.SearchInts?.ElementAtOrDefault<int?>(4);
            int? departmentID = domainObject.SearchInts?.ElementAtOrDefault<int?>(5);
            int? departmentIDOp = domainObject.SearchInts?.ElementAtOrDefault<int?>(6);

            string sampleCategory = domainObject.SearchStrings?.ElementAtOrDefault<string>(0);
            string sampleCategoryCode = domainObject.SearchStrings?.ElementAtOrDefault<string>(1);
            string inspectFlag = domainObject.SearchStrings?.ElementAtOrDefault<string>(2);

            // The name and code are paired with the operator in slots 1 and 2 through
            // SearchHelper.StringOp, while the location and department operators are passed on as
            // raw ints. The "as" cast gives null if the repository result is not a List.
            return repository.GetSampleCategorySearch(sampleCategoryID,
                                                 SearchHelper.StringOp(sampleCategoryIDOp, sampleCategory),
                                                 SearchHelper.StringOp(asJobSampleCategoryIDOp, sampleCategoryCode),
                                                 active,
                                                 locationID,
                                                 locationIDOp,
                                                 inspectFlag,
                                                 departmentID,
                                                 departmentIDOp);
        }

        public SampleCategory GetSampleCategoryByName(string sampleCategoryName, DbTransaction dbTransaction = null)
        {
            // The name goes into the second search argument as is, without SearchHelper.StringOp,
            // and all other filters are null; the optional transaction lets this lookup run inside
            // the caller's transaction.
            List<SampleCategory> sampleCategory = repository.GetSampleCategorySearch(null, sampleCategoryName, null, null, null, null, null, null, null, dbTransaction);

            // The result is the first match in repository order, or null when nothing matches.
            if (sampleCategory == null) return null;
            return sampleCategory.FirstOrDefault();
        }
    }
}
