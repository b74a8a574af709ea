/*
 * Provides create, read, update, delete and search for cost items by delegating to one repository
 * instance that all controller objects share through a static field. Each batch method calls the
 * matching single-item repository method once per element, in list order, so a failure leaves the
 * earlier elements already processed. Search maps the indexed slots of a search parameter object
 * to the repository's search arguments.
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
    public class CostItemDataController : IDALDataController<CostItem>
    {
        /// <summary>
        /// Static and assigned once by the static constructor, so every CostItemDataController uses
        /// the same repository.
        /// </summary>
        private static CostItemRepository repository;
        static CostItemDataController()
        {
            // Every repository call in this class depends on this construction with a fixed string
            // argument.
            repository = new CostItemRepository("Oblavan");
        }

        public CostItem GetOne(int iD)
        {
            return repository.GetCostItemByCostItemID(iD);     
        }
		
		/// <summary>
		/// Throws on a null list. Otherwise it performs one lookup per id and keeps input order and
		/// duplicates, so the output has exactly as many entries as the input.
		/// </summary>
		public List<CostItem> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for CostItem.GetMany.");
            }
            else
            {
                List<CostItem> list = new List<CostItem>();
                foreach (int id in iD)
                {
                    list.Add(repository.GetCostItemByCostItemID(id));
                }
                return list;
            }
        }
		
		public List<CostItem> GetAll()
        {
            return repository.GetAllFromCostItem();
        }

        /// <summary>
        /// The object passed in is the object returned, so any change Add makes to it reaches the
        /// caller.
        /// </summary>
        public CostItem InsertOne(CostItem domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
		
		/// <summary>
		/// Each element is added, then appended to the result, so the result mirrors the input
		/// list. A null list throws at the foreach.
		/// </summary>
		public List<CostItem> InsertMany(List<CostItem> domainObject)
        {
            List<CostItem> rtnList = new List<CostItem>();
            foreach(CostItem costItem in domainObject)
			{
                repository.Add(costItem);
                rtnList.Add(costItem);
			}  
            return rtnList;
        }

        public void UpdateOne(CostItem domainObject)
        {
            repository.Save(domainObject);
        }
		
		public void UpdateMany(List<CostItem> domainObject)
        {
            foreach(CostItem costItem in domainObject)
			{
                repository.Save(costItem);
			}
        }

        /// <summary>
        /// Removal is by CostItemID alone; the rest of the object is ignored.
        /// </summary>
        public void DeleteOne(CostItem domainObject)
        {
            repository.Remove(domainObject.CostItemID);
        }
		
		public void DeleteMany(List<CostItem> domainObject)
        {
            foreach(CostItem costItem in domainObject)
			{
                repository.Remove(costItem.CostItemID);
			}
        }
		
		/// <summary>
		/// Expects SearchObjects[0], SearchInts[0] to [8] and SearchStrings[0] to [2] to exist. Any
		/// missing slot throws an index error before the repository is called.
		/// </summary>
		public List<CostItem> Search(WCFSearchParameter domainObject)
        {
            bool? isDefault = (bool?)domainObject.SearchObjects[0];
            int? costItemID = domainObject.SearchInts[0];
            int? costItemCategoryID = domainObject.SearchInts[1];
            int? currencyID = domainObject.SearchInts[2];
            int? nominalCostPriceListID = domainObject.SearchInts[3];
            int? costItemTypeID = domainObject.SearchInts[4];
            int? nameOp = domainObject.SearchInts[5];
            int? createdByOp = domainObject.SearchInts[6];
            int? flags = domainObject.SearchInts[7];
            int? locationID = domainObject.SearchInts[8];
            string name = domainObject.SearchStrings[0];
            string createdBy = domainObject.SearchStrings[1];
            string description = domainObject.SearchStrings[2];
            // name and createdBy are each combined with their own operator code through
            // SearchHelper.StringOp. description, flags and locationID are passed through
            // unchanged.
            return repository.GetCostItemSearch(costItemID, costItemCategoryID, currencyID, nominalCostPriceListID, costItemTypeID, SearchHelper.StringOp(nameOp, name), SearchHelper.StringOp(createdByOp, createdBy), isDefault, flags, locationID, description);
        }
	}
}
