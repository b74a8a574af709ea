/*
 * Delegates StandardType persistence to a static StandardTypeRepository shared across instances.
 * Single-item calls map one-to-one onto repository calls, and list calls loop over them. Search
 * reads five ints and two strings from a WCFSearchParameter and folds one int with the operator
 * text through SearchHelper.StringOp.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardTypeDataController : IDALDataController<StandardType>
    {
        private static StandardTypeRepository repository = new StandardTypeRepository("Oblavan");

        public StandardType GetOne(Int32 iD)
        {
            // No check on the id; for example, GetOne(0) still goes to
            // GetStandardTypeByStandardTypeID.
            return repository.GetStandardTypeByStandardTypeID(iD);
        }

        /// <summary>
        /// Only a null list is rejected; each id in it becomes its own repository lookup.
        /// </summary>
        public List<StandardType> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for StandardType.GetMany.");
            }

            List<StandardType> returnData = new List<StandardType>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetStandardTypeByStandardTypeID(item));
            }

            return returnData;
        }

        public List<StandardType> GetAll()
        {
            return repository.GetAllFromStandardType();
        }

        public StandardType InsertOne(StandardType domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// If Add throws partway, the earlier elements remain added and no list is returned.
        /// </summary>
        public List<StandardType> InsertMany(List<StandardType> domainObject)
        {
            List<StandardType> returnData = new List<StandardType>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(StandardType domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Each element is saved separately, in list order.
        /// </summary>
        public void UpdateMany(List<StandardType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(StandardType domainObject)
        {
            // Uses StandardTypeID alone to remove the row.
            repository.Remove(domainObject.StandardTypeID);
        }

        public void DeleteMany(List<StandardType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.StandardTypeID);
            }
        }

        /// <summary>
        /// Needs five SearchInts and two SearchStrings, or the index access throws.
        /// </summary>
        public List<StandardType> Search(WCFSearchParameter domainObject)
        {
            int? searchInt = domainObject.SearchInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            int? searchInt3 = domainObject.SearchInts[2];
            int? searchInt4 = domainObject.SearchInts[3];
            int? searchInt5 = domainObject.SearchInts[4];
            string searchString = domainObject.SearchStrings[0];
            string searchStringOp = domainObject.SearchStrings[1];

            // SearchInts[1] and the second string are combined by StringOp into the second
            // argument; SearchInts[2] through [4] and the search text follow in read order.
            return repository.GetStandardTypeSearch(searchInt,
                SearchHelper.StringOp(searchInt2, searchStringOp), searchInt3, searchInt4, searchInt5, searchString);
        }
    }
}
