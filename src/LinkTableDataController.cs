/*
 * Maps LinkTable records onto a static LinkTableRepository shared across instances; these records
 * are keyed by a source string rather than an integer id. The string-keyed GetOne and GetMany
 * perform the lookups, while the integer overloads only throw NotSupportedException. Deletes pass
 * the whole record to the repository. Search turns positional slots plus a boxed boolean into one
 * repository query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Sql;
using System.Data.SqlClient;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LinkTableDataController : IDALDataController<LinkTable>
    {
        /// <summary>
        /// One repository serves all instances; the static constructor creates it.
        /// </summary>
        private static DataAccess.LinkTableRepository repository;

        static LinkTableDataController()
        {
            repository = new DataAccess.LinkTableRepository("Oblavan");
        }

        #region IDALDataController<LinkTable> Members

        /// <summary>
        /// Looks the record up by its Source value, not by a numeric key.
        /// </summary>
        public LinkTable GetOne(string iD)
        {
            return repository.GetLinkTableBySource(iD);
        }

        /// <summary>
        /// Makes one lookup per source string, in list order; a null list throws a plain Exception
        /// and an empty list returns an empty list.
        /// </summary>
        public List<LinkTable> GetMany(List<string> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for LinkTable.GetMany."); }

            List<LinkTable> result = new List<LinkTable>();

            foreach (string item in iD)
            {
                result.Add(repository.GetLinkTableBySource(item));
            }

            return result;
        }

        public List<LinkTable> GetAll()
        {
            return repository.GetAllFromLinkTable();
        }

        public LinkTable InsertOne(LinkTable domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        public List<LinkTable> InsertMany(List<LinkTable> domainObject)
        {
            List<LinkTable> result = new List<LinkTable>();

            foreach (LinkTable item in domainObject)
            {
                repository.Add(item);

                result.Add(item); //Add the added items to the return list
            }

            return result;
        }

        public void UpdateOne(LinkTable domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<LinkTable> domainObject)
        {
            foreach (LinkTable item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Unlike the id-based controllers, this passes the entire object to Remove, not a key.
        /// </summary>
        public void DeleteOne(LinkTable domainObject)
        {
            repository.Remove(domainObject);
        }

        public void DeleteMany(List<LinkTable> domainObject)
        {
            foreach (LinkTable item in domainObject)
            {
                repository.Remove(item);
            }
        }

        /// <summary>
        /// The Link filter comes from SearchObjects[0] as a boxed value: null gives no value, a
        /// boxed bool gives that bool, and any other type throws InvalidCastException. SearchInts 0
        /// to 5 hold operators and SearchStrings 0 to 4 hold texts, in the order read below;
        /// shorter collections throw.
        /// </summary>
        public List<LinkTable> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            ///Link
            bool? LinkSearch = (bool?)domainObject.SearchObjects[0];

            ///Source_Op
            int? Source_OpSearch = domainObject.SearchInts[0];
            ///SourceType_Op
            int? SourceType_OpSearch = domainObject.SearchInts[1];
            ///TargetNumber_Op
            int? TargetNumber_OpSearch = domainObject.SearchInts[2];
            ///Target_Op
            int? Target_OpSearch = domainObject.SearchInts[3];
            ///Link_Op
            int? Link_OpSearch = domainObject.SearchInts[4];
            ///CreatedBy_Op
            int? CreatedBy_OpSearch = domainObject.SearchInts[5];

            ///Source
            string SourceSearch = domainObject.SearchStrings[0];
            ///SourceType
            string SourceTypeSearch = domainObject.SearchStrings[1];
            ///TargetNumber
            string TargetNumberSearch = domainObject.SearchStrings[2];
            ///Target
            string TargetSearch = domainObject.SearchStrings[3];
            ///CreatedBy
            string CreatedBySearch = domainObject.SearchStrings[4];

            // Source, SourceType, TargetNumber and Target each combine their operator and text
            // through SearchHelper.StringOp; the Link value, its operator, and the CreatedBy
            // operator and text are passed separately.
            return repository.GetLinkTableSearch(SearchHelper.StringOp(Source_OpSearch, SourceSearch), SearchHelper.StringOp(SourceType_OpSearch, SourceTypeSearch), SearchHelper.StringOp(TargetNumber_OpSearch, TargetNumberSearch), SearchHelper.StringOp(Target_OpSearch, TargetSearch), LinkSearch, Link_OpSearch, CreatedBy_OpSearch, CreatedBySearch);
        }
        #endregion


        /// <summary>
        /// Integer lookup is refused outright, so callers using the int-keyed members must use the
        /// string overloads instead.
        /// </summary>
        public LinkTable GetOne(int iD)
        {
            throw new NotSupportedException("LinkTable records are looked up by source.");
        }

        /// <summary>
        /// The list form is refused the same way; GetMany with strings is the working path.
        /// </summary>
        public List<LinkTable> GetMany(List<int> iD)
        {
            throw new NotSupportedException("LinkTable records are looked up by source.");
        }

    }
}
