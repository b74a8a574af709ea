/*
 * Handles StandardItemJobHistory reads and writes by delegating to a static
 * StandardItemJobHistoryRepository. It guards GetOne against id 0 and GetMany against a null list.
 * Batch calls loop over the single-item repository methods. Search mixes one long value with three
 * ints and a string, all taken from fixed positions of a WCFSearchParameter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardItemJobHistoryDataController : IDALDataController<StandardItemJobHistory>
    {
        /// <summary>
        /// Static, so the repository built with "Oblavan" is shared by all instances.
        /// </summary>
        private static StandardItemJobHistoryRepository repository = new StandardItemJobHistoryRepository("Oblavan");

        /// <summary>
        /// Throws for 0 before any lookup; other values, including negatives, are passed on.
        /// </summary>
        public StandardItemJobHistory GetOne(Int32 iD)
        {
            if (iD == 0)
            {
                throw new Exception("You must supply an id for StandardItemJobHistory.GetOne.");
            }

            return repository.GetStandardItemJobHistoryByStandardItemJobHistoryId(iD);
        }

        /// <summary>
        /// One repository call per id, with order and duplicates preserved in the result.
        /// </summary>
        public List<StandardItemJobHistory> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for StandardItemJobHistory.GetMany.");
            }

            var returnData = new List<StandardItemJobHistory>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetStandardItemJobHistoryByStandardItemJobHistoryId(item));
            }

            return returnData;
        }

        public List<StandardItemJobHistory> GetAll()
        {
            return repository.GetAllFromStandardItemJobHistory();
        }

        public StandardItemJobHistory InsertOne(StandardItemJobHistory domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The returned list contains the same objects as the input, each after its own Add.
        /// </summary>
        public List<StandardItemJobHistory> InsertMany(List<StandardItemJobHistory> domainObject)
        {
            var returnData = new List<StandardItemJobHistory>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(StandardItemJobHistory domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves item by item; an exception stops the loop and leaves the earlier items saved.
        /// </summary>
        public void UpdateMany(List<StandardItemJobHistory> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only StandardItemJobHistoryId matters for the delete.
        /// </summary>
        public void DeleteOne(StandardItemJobHistory domainObject)
        {
            repository.Remove(domainObject.StandardItemJobHistoryId);
        }

        public void DeleteMany(List<StandardItemJobHistory> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.StandardItemJobHistoryId);
            }
        }

        /// <summary>
        /// Needs three SearchInts, one SearchBigInts entry and one SearchStrings entry. The long
        /// value is passed second, between SearchInts[0] and SearchInts[1], matching the order of
        /// the local variables.
        /// </summary>
        public List<StandardItemJobHistory> Search(WCFSearchParameter domainObject)
        {
            int? searchInt = domainObject.SearchInts[0];
            long? searchBigInt = domainObject.SearchBigInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            int? searchInt3 = domainObject.SearchInts[2];
            String searchString = domainObject.SearchStrings[0];

            return repository.GetStandardItemJobHistorySearch(searchInt, searchBigInt, searchInt2, searchInt3, searchString);
        }
    }
}
