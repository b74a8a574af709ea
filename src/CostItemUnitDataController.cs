using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business layer for CostItemUnitDataController
    /// </summary>
    public class CostItemUnitDataController : IDALDataController<CostItemUnit>
    {
        // Create one repository object for this object
        static CostItemUnitRepository repository;
        
        /// <summary>
        /// Static Constructor
        /// </summary>
        static CostItemUnitDataController()
        {
            // Get the value of the configuration variable for the connection string
            string connectionStringValue = "Oblavan";
            // Create a repository object for the object type
            repository = new CostItemUnitRepository(connectionStringValue);        
        }
        
        /// <summary>
        ///  GetOne Method
        /// </summary>
        /// <param name="iD">iD for the object</param>
        /// <returns></returns>
        public CostItemUnit GetOne(int iD)
        {
            // Return the domain object
            return repository.GetCostItemUnitByCostItemUnitID(iD);
        }
        
        /// <summary>
        ///  GetMany Method
        /// </summary>
        /// <param name="iD">Array of iD</param>
        /// <returns></returns>
        public List<CostItemUnit> GetMany(List<int> iD)
        {
            // Check if the iD is null
            if(iD == null)
            {
                // Throw and exception
                throw new Exception ("You must supply an id for CostItemUnit.GetMany.");
            }
            // Create a new list
            List<CostItemUnit> CostItemUnitCol = new List<CostItemUnit>();           
            // Go through each iD
            foreach(int id in iD)
            {
                // Get each CostItemUnit
                CostItemUnitCol.Add(repository.GetCostItemUnitByCostItemUnitID(id));
            }
            // Return the list
            return CostItemUnitCol;
        }
        
        /// <summary>
        ///  GetAll Method
        /// </summary>
        /// <returns></returns>
        public List<CostItemUnit> GetAll()
        {
            // Get all from the CostItemUnit table
            return repository.GetAllFromCostItemUnit();        
        }

        /// <summary>
        ///  InsertOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for CostItemUnit</param>
        /// <returns></returns>
        public CostItemUnit InsertOne(CostItemUnit domainObject)
        {
            // Call add
            repository.Add(domainObject);
            // Return the object
            return domainObject;
        }

        /// <summary>
        ///  InsertMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        /// <returns></returns>
        public List<CostItemUnit> InsertMany(List<CostItemUnit> domainObject)
        {
            // Create a list 
            List<CostItemUnit> CostItemUnitCol = new List<CostItemUnit>();
            // Go through each object
            foreach(CostItemUnit CostItemUnit in domainObject)
            {
                // Add runs before the object goes into the returned list, so the result holds the
                // same references in input order, in whatever state Add leaves them. An empty list
                // makes no repository call and returns an empty list. A null list throws at the
                // foreach. If Add throws part way through, the earlier items have already been
                // added and no list is returned.
                repository.Add(CostItemUnit);
                // Add to the list
                CostItemUnitCol.Add(CostItemUnit);
            }
            // Return the list
            return CostItemUnitCol;
        }
        
        /// <summary>
        ///  UpdateOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for CostItemUnit</param>
        public void UpdateOne(CostItemUnit domainObject)
        {
            // Call save
            repository.Save(domainObject);
        }
        
        /// <summary>
        ///  UpdateMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        public void UpdateMany(List<CostItemUnit> domainObject)
        {
            // Go through each object
            foreach(CostItemUnit CostItemUnit in domainObject)
            {
                // Call save
                repository.Save(CostItemUnit);
            }
        }

        /// <summary>
        ///  DeleteOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for CostItemUnit</param>
        public void DeleteOne(CostItemUnit domainObject)
        {
            // Call Remove
            repository.Remove(domainObject.CostItemUnitID);
        }
        
        /// <summary>
        ///  DeleteMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        public void DeleteMany(List<CostItemUnit> domainObject)
        {
            // Go through each object
            foreach(CostItemUnit CostItemUnit in domainObject)
            {
                // Call remove
                repository.Remove(CostItemUnit.CostItemUnitID);
            }
        }
        
        /// <summary>
        ///  Search Method
        /// </summary>
        /// <param name="domainObject">WCFSearchParameter</param>
        /// <returns></returns>
        public List<CostItemUnit> Search(WCFSearchParameter domainObject)
        {
            // Get the booleans - will be in the first index - Selected...
            bool? selected = (bool?)domainObject.SearchObjects[0];
            // CostRatio is in index 0
            int? costRatio = domainObject.SearchInts[0];
            // CostValue is in index 1
            int? costValue = domainObject.SearchInts[1];
            // CostCode search type is in index 2
            int? costCodeType = domainObject.SearchInts[2];
            // CostName search type is in index 3
            int? costNameType = domainObject.SearchInts[3];
            // Sequence is in index 4
            int? sequence = domainObject.SearchInts[4];
            // Denominator is in index 5
            int? denominator = domainObject.SearchInts[5];
            // CostCode is in index 0
            string costCode = domainObject.SearchStrings[0];
            // CostName is in index 1
            string costName = domainObject.SearchStrings[1];
            // Conversion is in index 2
            string conversion = domainObject.SearchStrings[2];
            // Return the objects
            return repository.GetCostItemUnitSearch(costRatio,costValue,SearchHelper.StringOp(costCodeType,costCode),SearchHelper.StringOp(costNameType,costName),selected,sequence,denominator,conversion);
        }
    }
}
