/*
 * Forwards create, read, update, delete and search calls for measurement units to a repository.
 * Reads by id pass a transaction to the repository. GetOne always passes null, and the interface
 * GetMany calls an overload that takes the caller's transaction. Search unpacks positional arrays
 * into one repository query.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for measurement units. It uses one static repository on the "Oblavan" connection.
    /// </summary>
    public class UnitDataController : IDALDataController<Unit>
    {
        #region Private Members
        
        private static UnitRepository repository;
 
        #endregion
        
        #region Constructors
        
        static UnitDataController()
        {
            repository = new UnitRepository("Oblavan");
        }
        
        #endregion
        
        #region IDALDataController Members
        
        public Unit GetOne(int iD)
        {
            return repository.GetUnitByUnitID(iD, null);
        }

        /// <summary>
        /// Meets the interface by running the overload with no transaction.
        /// </summary>
        public List<Unit> GetMany(List<int> iD)
        {
            return GetMany(iD, null);
        }

        /// <summary>
        /// Throws on a null list. Each id is read through the given transaction, which may be null,
        /// and results keep input order with duplicates repeated.
        /// </summary>
        public List<Unit> GetMany(List<int> iD, DbTransaction dbTransaction)
        {
            if(iD == null)
            {
                throw new Exception("You must supply an id for Unit.GetMany.");
            }
            
            List<Unit> retVal = new List<Unit>();
            
            foreach(int id in iD)
            {
                retVal.Add(repository.GetUnitByUnitID(id, dbTransaction));
            }
            
            return retVal;
        }

        public List<Unit> GetAll()
        {
            return repository.GetAllFromUnit();
        }
        
        public Unit InsertOne(Unit domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        
        /// <summary>
        /// Adds in list order and returns the passed-in objects. An exception stops the loop and
        /// leaves earlier adds in place.
        /// </summary>
        public List<Unit> InsertMany(List<Unit> domainObject)
        {
            List<Unit> retVal = new List<Unit>();
            
            foreach(Unit dO in domainObject)
            {
                repository.Add(dO);
                retVal.Add(dO);
            }
            
            return retVal;
        }
        
        public void UpdateOne(Unit domainObject)
        {
            repository.Save(domainObject);
        }
        
        public void UpdateMany(List<Unit> domainObject)
        {
            foreach(Unit dO in domainObject)
            {
                repository.Save(dO);
            }
        }
        
        /// <summary>
        /// Only UnitID is read from the object.
        /// </summary>
        public void DeleteOne(Unit domainObject)
        {
            repository.Remove(domainObject.UnitID);
        }
        
        public void DeleteMany(List<Unit> domainObject)
        {
            foreach(Unit dO in domainObject)
            {
                repository.Remove(dO.UnitID);
            }
        }
        
        /// <summary>
        /// SearchObjects[0] is cast to bool? for the new-search flag. SearchInts holds the id,
        /// long-name operator, short-name operator, sort field, page number and page size at
        /// indexes 0 to 5, and SearchStrings holds the long name, short name and symbol. There are
        /// no length checks, so shorter arrays make the indexer throw.
        /// </summary>
        public List<Unit> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Initialize an object with the incoming parameters is object SearchObjects collection.
            bool? newSearch = (bool?)domainObject.SearchObjects[0];

            int? unitID = domainObject.SearchInts[0];
            int? unitLongNameOperator = domainObject.SearchInts[1];
            int? unitShortNameOperator = domainObject.SearchInts[2];
            int? orderByField = domainObject.SearchInts[3];
            int? pageNumber = domainObject.SearchInts[4];
            int? pageSize = domainObject.SearchInts[5];
            string unitLongName = domainObject.SearchStrings[0];
            string unitShortName = domainObject.SearchStrings[1];
            string unitSymbol = domainObject.SearchStrings[2];
  
            // The short-name value is passed before the long-name one, the reverse of their order
            // in the arrays. The symbol is passed unchanged.
            return repository.GetUnitSearch(newSearch, unitID, SearchHelper.StringOp(unitShortNameOperator, unitShortName),
                                             SearchHelper.StringOp(unitLongNameOperator, unitLongName), 
                                             orderByField, pageNumber, pageSize, unitSymbol);
        }

        #endregion
    }
}
