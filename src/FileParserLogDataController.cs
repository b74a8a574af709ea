/*
 * Wraps a static FileParserLogRepository so that FileParserLog entities can be fetched, added,
 * saved and removed singly or in lists. Batch methods are plain loops over the single-item
 * repository calls, with no grouping. Search converts the slots of a WCFSearchParameter into the
 * argument order GetFileParserLogSearch expects.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class FileParserLogDataController : IDALDataController<FileParserLog>
    {
        /// <summary>
        /// Shared by all instances because it is static; it is built once, with the "Oblavan"
        /// argument, when the class is first used.
        /// </summary>
        private static FileParserLogRepository repository = new FileParserLogRepository("Oblavan");

        public FileParserLog GetOne(Int32 iD)
        {
            return repository.GetFileParserLogByFileParserLogID(iD);
        }

        /// <summary>
        /// Rejects only a null list; ids are not checked, so 0 or a duplicate is looked up like any
        /// other id.
        /// </summary>
        public List<FileParserLog> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for FileParserLog.GetMany.");
            }

            List<FileParserLog> returnData = new List<FileParserLog>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetFileParserLogByFileParserLogID(item));
            }

            return returnData;
        }

        public List<FileParserLog> GetAll()
        {
            return repository.GetAllFromFileParserLog();
        }

        public FileParserLog InsertOne(FileParserLog domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// If Add throws for an element, the elements before it remain added and the partly filled
        /// list is discarded with the exception.
        /// </summary>
        public List<FileParserLog> InsertMany(List<FileParserLog> domainObject)
        {
            List<FileParserLog> returnData = new List<FileParserLog>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(FileParserLog domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves the elements one by one in list order, with no step that spans the batch.
        /// </summary>
        public void UpdateMany(List<FileParserLog> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(FileParserLog domainObject)
        {
            // The delete needs nothing but FileParserLogID from the object.
            repository.Remove(domainObject.FileParserLogID);
        }

        public void DeleteMany(List<FileParserLog> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.FileParserLogID);
            }
        }

        /// <summary>
        /// Reads six SearchInts and one SearchStrings entry, so the arrays must be at least that
        /// long.
        /// </summary>
        public List<FileParserLog> Search(WCFSearchParameter domainObject)
        {
            int? searchInt = domainObject.SearchInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            int? searchInt3 = domainObject.SearchInts[2];
            int? searchInt4 = domainObject.SearchInts[3];
            int? searchInt5 = domainObject.SearchInts[4];
            int? searchInt6 = domainObject.SearchInts[5];
            string searchString = domainObject.SearchStrings[0];

            // SearchInts[2] goes first, followed by [0] and [1], then [3], [4], [5] and the text;
            // only the first three are reordered.
            return repository.GetFileParserLogSearch(searchInt3, searchInt, searchInt2,
                searchInt4, searchInt5, searchInt6, searchString);
        }
    }
}
