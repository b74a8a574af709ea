/*
 * Lists, adds, saves, removes and searches coal types through one static CoalTypeRepository, built
 * in the static constructor and shared by every instance. Per-item list methods call the
 * repository once per element in input order. Search unpacks a WCFSearchParameter, pairs two
 * string filters with operator codes and passes an optional Active flag through.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CoalTypeDataController : IDALDataController<CoalType>
    {
        private static CoalTypeRepository repository;

        static CoalTypeDataController()
        {
            repository = new CoalTypeRepository("Oblavan");
        }

        public CoalType GetOne(int iD)
        {
            return repository.GetCoalTypeByCoalTypeID(iD);
        }

        /// <summary>
        /// One lookup per id, in input order with duplicates kept. A null list throws; an empty
        /// list returns empty.
        /// </summary>
        public List<CoalType> GetMany(List<int> iD)
        {
            if (iD != null)
            {
                List<CoalType> orders = new List<CoalType>();
                foreach (int id in iD)
                {
                    orders.Add(repository.GetCoalTypeByCoalTypeID(id));
                }
                return orders;
            }
            else
            {
                throw (new Exception(String.Format("You must supply an id for {0}.GetMany.", "CoalType")));
            }
        }

        public List<CoalType> GetAll()
        {
            return repository.GetAllFromCoalType();
        }

        public CoalType InsertOne(CoalType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same references that were added, in input order.
        /// </summary>
        public List<CoalType> InsertMany(List<CoalType> domainObject)
        {
            List<CoalType> coalTypes = new List<CoalType>();
            foreach (CoalType coalType in domainObject)
            {
                repository.Add(coalType);
                coalTypes.Add(coalType);
            }
            return coalTypes;
        }

        public void UpdateOne(CoalType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<CoalType> domainObject)
        {
            foreach (CoalType coalType in domainObject)
            {
                repository.Save(coalType);
            }
        }

        /// <summary>
        /// Only CoalTypeID is read from the object, so a stub with just the key is enough.
        /// </summary>
        public void DeleteOne(CoalType domainObject)
        {
            repository.Remove(domainObject.CoalTypeID);
        }

        public void DeleteMany(List<CoalType> domainObject)
        {
            foreach (CoalType coalType in domainObject)
            {
                repository.Remove(coalType.CoalTypeID);
            }
        }

        /// <summary>
        /// Needs SearchObjects with at least 1 entry, SearchInts with at least 7 and SearchStrings
        /// with at least 3, or indexing throws.
        /// </summary>
        public List<CoalType> Search(WCFSearchParameter domainObject)
        {
            // Casting object to bool? gives null for a null entry and the value for a boxed bool;
            // any other type throws InvalidCastException.
            bool? active = (bool?)domainObject.SearchObjects[0]; // Active
            int? searchInt0 = domainObject.SearchInts[0];
            int? searchInt1 = domainObject.SearchInts[1];
            int? searchInt2 = domainObject.SearchInts[2];
            int? op0 = domainObject.SearchInts[3]; // Op [0, GreaterThan, GreaterThanEqual, LessThan, LessThanEqual]
            int? op1 = domainObject.SearchInts[4]; // Op [0, GreaterThan, GreaterThanEqual, LessThan, LessThanEqual]
            int? searchInt5 = domainObject.SearchInts[5];
            int? searchInt6 = domainObject.SearchInts[6];
            string coalTypeDescription = domainObject.SearchStrings[0]; // Coal Type Description
            string searchString1 = domainObject.SearchStrings[1];
            string searchString2 = domainObject.SearchStrings[2];
            // Arguments follow the repository's order, not array order. SearchInts[3] is the
            // operator for the description and SearchInts[4] for SearchStrings[1]. Active goes
            // fifth, and SearchStrings[2] passes without an operator.
            return repository.GetCoalTypeSearch(
                     searchInt0
                   , searchInt1
                   , SearchHelper.StringOp(op0, coalTypeDescription)
                   , SearchHelper.StringOp(op1, searchString1)
                   , active
                   , searchInt2
                   , searchInt5
                   , searchInt6
                   , searchString2
                );
        }
    }
}
