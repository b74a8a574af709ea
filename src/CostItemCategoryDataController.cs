/*
 * Provides create, read, update, delete and search for cost item categories by forwarding each
 * call to a single repository object held in a static field, so every controller instance shares
 * it. The batch methods loop over their input and call the single-item repository method once per
 * element. If an element fails partway through, the earlier elements have already been sent.
 * Search unpacks a positional parameter object into named filters before calling the repository's
 * search.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CostItemCategoryDataController : IDALDataController<CostItemCategory>
    {
        /// <summary>
        /// Static, so the static constructor creates it once, before this class is first used, and
        /// all instances and threads share it.
        /// </summary>
        private static CostItemCategoryRepository repository;
        static CostItemCategoryDataController()
        {
            // Built with a fixed string argument, and every method below goes through this one
            // instance.
            repository = new CostItemCategoryRepository("Oblavan");
        }

        public CostItemCategory GetOne(int iD)
        {
            return repository.GetCostItemCategoryByCostItemCategoryID(iD);
        }
		
		/// <summary>
		/// Results come back in the same order as the input ids, with one repository lookup per id,
		/// so a duplicate id is looked up and added again. A null list throws, and an empty list
		/// returns an empty list.
		/// </summary>
		public List<CostItemCategory> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for CostItemCategory.GetMany.");
            }
            else
            {
                List<CostItemCategory> list = new List<CostItemCategory>();
                foreach (int id in iD)
                {
                    list.Add(repository.GetCostItemCategoryByCostItemCategoryID(id));
                }
                return list;
            }
        }
		
		public List<CostItemCategory> GetAll()
        {
            return repository.GetAllFromCostItemCategory();
        }

        /// <summary>
        /// Returns the same reference it was given, not a copy, so the caller sees whatever state
        /// Add leaves on the object.
        /// </summary>
        public CostItemCategory InsertOne(CostItemCategory domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
		
		/// <summary>
		/// A null list throws when the foreach starts. The returned list holds the input references
		/// in input order.
		/// </summary>
		public List<CostItemCategory> InsertMany(List<CostItemCategory> domainObject)
        {
            List<CostItemCategory> rtnList = new List<CostItemCategory>();
            foreach(CostItemCategory costItemCategory in domainObject)
			{
                repository.Add(costItemCategory);
                rtnList.Add(costItemCategory);
			}  
            return rtnList;
        }

        public void UpdateOne(CostItemCategory domainObject)
        {
            repository.Save(domainObject);
        }
		
		public void UpdateMany(List<CostItemCategory> domainObject)
        {
            foreach(CostItemCategory costItemCategory in domainObject)
			{
                repository.Save(costItemCategory);
			}
        }

        /// <summary>
        /// Only the ID property is passed on, so the object's other fields do not affect which
        /// record is removed.
        /// </summary>
        public void DeleteOne(CostItemCategory domainObject)
        {
            repository.Remove(domainObject.CostItemCategoryID);
        }
		
		public void DeleteMany(List<CostItemCategory> domainObject)
        {
            foreach(CostItemCategory costItemCategory in domainObject)
			{
                repository.Remove(costItemCategory.CostItemCategoryID);
			}
        }
		
		/// <summary>
		/// Reads fixed positions: SearchObjects[0], SearchInts[0] to [6] and SearchStrings[0] to
		/// [2]. The caller must fill exactly this layout, because a shorter array throws an index
		/// error.
		/// </summary>
		public List<CostItemCategory> Search(WCFSearchParameter domainObject)
        {
            // An explicit cast: a null element passes through as null, and a non-bool element
            // throws InvalidCastException.
            bool? isDefault = (bool?)domainObject.SearchObjects[0];
            int? costItemCategoryID = domainObject.SearchInts[0];
            int? nameOp = domainObject.SearchInts[1];
            int? descriptionOp = domainObject.SearchInts[2];
            int? lastUpdatedByOp = domainObject.SearchInts[3];
            int? createdByOp = domainObject.SearchInts[4];
            int? flags = domainObject.SearchInts[5];
            int? locationID = domainObject.SearchInts[6];
            string name = domainObject.SearchStrings[0];
            string description = domainObject.SearchStrings[1];
            string createdBy = domainObject.SearchStrings[2];
            // Only name and description are merged with their operator codes through
            // SearchHelper.StringOp. lastUpdatedByOp, createdByOp, flags, locationID and the
            // createdBy string go to the repository unchanged, in this argument order.
            return repository.GetCostItemCategorySearch(costItemCategoryID, SearchHelper.StringOp(nameOp, name), SearchHelper.StringOp(descriptionOp, description), isDefault, lastUpdatedByOp, createdByOp, flags, locationID, createdBy);
        }
	}
}
