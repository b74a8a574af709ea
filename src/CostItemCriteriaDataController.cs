namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;

    /// <summary>
    /// Data controller for CostItemCriteria records; every call goes straight to one repository
    /// shared by all instances of this class.
    /// </summary>
    public class CostItemCriteriaDataController : IDALDataController<CostItemCriteria>
    {
        private static CostItemCriteriaRepository repository;

        /// <summary>
        /// The static constructor runs once per application domain, so every controller instance
        /// reads and writes through the same repository object, bound to the "Oblavan" name.
        /// </summary>
        static CostItemCriteriaDataController()
        {
            repository = new CostItemCriteriaRepository("Oblavan");
        }

        public CostItemCriteria GetOne(int iD)
        {
            return repository.GetCostItemCriteriaByCostItemCriteriaID(iD);
        }

        /// <summary>
        /// A null list throws, an empty list returns an empty list. Ids are fetched one at a time,
        /// so n ids cost n repository calls, and results keep the order of the input, duplicates
        /// included.
        /// </summary>
        public List<CostItemCriteria> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for CostItemCriteria.GetMany.");
            }

            List<CostItemCriteria> cascadeCostItemCriteria = new List<CostItemCriteria>();
            foreach (int costitemcriteriaid in iD)
            {
                cascadeCostItemCriteria.Add(repository.GetCostItemCriteriaByCostItemCriteriaID(costitemcriteriaid));
            }

            return cascadeCostItemCriteria;
        }

        public List<CostItemCriteria> GetAll()
        {
            return repository.GetAllFromCostItemCriteria();
        }

        /// <summary>
        /// The object passed in is the one returned, so any change the repository makes while
        /// adding it is visible to the caller.
        /// </summary>
        public CostItemCriteria InsertOne(CostItemCriteria domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Each item is added separately, with no shared transaction, so a failure part way leaves
        /// the earlier items stored.
        /// </summary>
        public List<CostItemCriteria> InsertMany(List<CostItemCriteria> domainObject)
        {
            var cascadeCostItemCriteria = new List<CostItemCriteria>();
            foreach (var costitemcriteria in domainObject)
            {
                repository.Add(costitemcriteria);
                cascadeCostItemCriteria.Add(costitemcriteria);
            }

            return cascadeCostItemCriteria;
        }

        public void UpdateOne(CostItemCriteria domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<CostItemCriteria> domainObject)
        {
            foreach (CostItemCriteria costitemcriteria in domainObject)
            {
                repository.Save(costitemcriteria);
            }
        }

        /// <summary>
        /// Only the id of the object is used; no other field affects the delete.
        /// </summary>
        public void DeleteOne(CostItemCriteria domainObject)
        {
            repository.Remove(domainObject.CostItemCriteriaID);
        }

        public void DeleteMany(List<CostItemCriteria> domainObject)
        {
            foreach (CostItemCriteria costitemcriteria in domainObject)
            {
                repository.Remove(costitemcriteria.CostItemCriteriaID);
            }
        }

        /// <summary>
        /// PLEASE NOTE 
        /// Before configuring a search you should carefully consider how multiple 
        /// parameters and / or wild cards would effect a search result.
        /// e.g. For example -better to set and "useExactMatch" perameters in the WCF search paramter to false
        /// To know the order that the UI will be sending parameters look at the search helper files. 
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<CostItemCriteria> Search(WCFSearchParameter domainObject)
        {
            // The order of the parameters is fixed by the repository signature. Ints 2 to 4 choose
            // how strings 0 to 2 are compared, and ints 5 and 6 and string 3 are passed on
            // unchanged. At least seven ints and four strings must be supplied, or indexing
            // throws.
            return repository.GetCostItemCriteriaSearch(
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]),
                SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[1]),
                SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[2]),
                domainObject.SearchInts[5],
                domainObject.SearchInts[6],
                domainObject.SearchStrings[3]);
        }
    }
}
