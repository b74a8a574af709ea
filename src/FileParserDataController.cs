/*
 * Routes FileParser lookups, inserts, updates and deletes to a static FileParserRepository shared
 * by all instances. Each list method loops over its input and makes one repository call per
 * element. Search reorders positional values from a WCFSearchParameter to match the parameter
 * order of GetFileParserSearch.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class FileParserDataController : IDALDataController<FileParser>
    {
        private static FileParserRepository repository = new FileParserRepository("Oblavan");

        /// <summary>
        /// Passes any id through, including 0; other controllers here reject 0 before the lookup,
        /// but this one does not.
        /// </summary>
        public FileParser GetOne(Int32 iD)
        {


            return repository.GetFileParserByFileParserID(iD);

        }

        /// <summary>
        /// Fails fast on a null list; for a non-null list, every id costs a separate repository
        /// call.
        /// </summary>
        public List<FileParser> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for FileParser.GetMany.");
            }

            var returnData = new List<FileParser>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetFileParserByFileParserID(item));
            }

            return returnData;
        }

        public List<FileParser> GetAll()
        {
            return repository.GetAllFromFileParser();
        }

        public FileParser InsertOne(FileParser domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The returned list holds the same instances that were passed in, in the same order, each
        /// after its own Add call.
        /// </summary>
        public List<FileParser> InsertMany(List<FileParser> domainObject)
        {
            var returnData = new List<FileParser>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(FileParser domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<FileParser> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only FileParserID is used, so an object carrying just the right id is enough to delete
        /// the row.
        /// </summary>
        public void DeleteOne(FileParser domainObject)
        {
            repository.Remove(domainObject.FileParserID);

        }

        public void DeleteMany(List<FileParser> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.FileParserID);
            }
        }

        /// <summary>
        /// Needs six SearchInts, one SearchObjects entry and one SearchStrings entry; fewer makes
        /// the index access throw.
        /// </summary>
        public List<FileParser> Search(WCFSearchParameter domainObject)
        {
            int? searchInt = domainObject.SearchInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            int? searchInt3 = domainObject.SearchInts[2];
            int? searchInt4 = domainObject.SearchInts[3];
            int? searchInt5 = domainObject.SearchInts[4];
            int? searchInt6 = domainObject.SearchInts[5];
            // A null entry yields null, but a boxed non-bool value throws InvalidCastException at
            // this cast.
            bool? searchBool = (bool?)domainObject.SearchObjects[0];
            string searchString = domainObject.SearchStrings[0];

            // The repository receives SearchInts[2] and [3] first, then [0] and [1], then the
            // boolean, [4], [5] and the text. Changing which slot a client fills therefore means
            // changing this mapping.
            return repository.GetFileParserSearch(searchInt3, searchInt4, searchInt,
                searchInt2, searchBool, searchInt5, searchInt6, searchString);

        }
    }
}
