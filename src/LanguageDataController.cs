/*
 * Adapts the IDALDataController contract for Language records onto one static LanguageRepository
 * shared by every instance. Each interface method forwards to a single repository call, and the
 * list variants loop, making one call per element. Search unpacks a WCFSearchParameter's
 * positional arrays into named filters before one repository query.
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
    public class LanguageDataController : IDALDataController<Language>
    {
        /// <summary>
        /// Static, so all instances share this one repository object; only the static constructor
        /// assigns it.
        /// </summary>
        private static DataAccess.LanguageRepository repository;

        /// <summary>
        /// Runs once, before the first member of the class is used; if the repository constructor
        /// throws, the type fails to initialize and every later use rethrows a
        /// TypeInitializationException.
        /// </summary>
        static LanguageDataController()
        {
            repository = new DataAccess.LanguageRepository("Oblavan");
        }            

        #region IDALDataController<Language> Members

        public Language GetOne(int iD)
        {
            return repository.GetLanguageByLanguageID(iD);
        }

        /// <summary>
        /// Issues one lookup per id, in list order, so duplicate ids give duplicate entries and an
        /// empty list returns an empty list; a null list is rejected up front with a plain
        /// Exception.
        /// </summary>
        public List<Language> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for Language.GetMany."); }

            List<Language> result = new List<Language>();

            foreach (int item in iD)
            {
                result.Add(repository.GetLanguageByLanguageID(item));
            }

            return result;
        }

        public List<Language> GetAll()
        {
            return repository.GetAllFromLanguage();
        }

        public Language InsertOne(Language domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Each item gets its own Add call; if one throws, the loop stops and later items are
        /// neither added nor returned.
        /// </summary>
        public List<Language> InsertMany(List<Language> domainObject)
        {
            List<Language> result = new List<Language>();

            foreach (Language item in domainObject)
            {
                repository.Add(item);

                result.Add(item); //Add the added items to the return list
            }

            return result;
        }

        public void UpdateOne(Language domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Language> domainObject)
        {
            foreach (Language item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Language domainObject)
        {
            repository.Remove(domainObject.LanguageID);
        }

        public void DeleteMany(List<Language> domainObject)
        {
            foreach (Language item in domainObject)
            {
                repository.Remove(item.LanguageID);
            }
        }

        /// <summary>
        /// The LanguageInts and LanguageStrings enums give the slot numbers, so the caller must
        /// fill SearchInts and SearchStrings in that layout; an index past the end of either
        /// collection throws.
        /// </summary>
        public List<Language> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            ///LanguageID
            int? LanguageIDSearch = domainObject.SearchInts[(int)LanguageInts.LanguageIDSearch];
            ///Seqn
            int? SeqnSearch = domainObject.SearchInts[(int)LanguageInts.SeqnSearch];
            ///CreatedOn
            int? CreatedOnSearchOperator = domainObject.SearchInts[(int)LanguageInts.CreatedOnSearchOperator];
            ///LastUpdatedOn
            int? LastUpdatedOnSearchOperator = domainObject.SearchInts[(int)LanguageInts.LastUpdatedOnSearchOperator];
            ///Flags
            int? FlagsSearch = domainObject.SearchInts[(int)LanguageInts.FlagsSearch];
            ///CreatedBy
            string CreatedBySearch = domainObject.SearchStrings[(int)LanguageStrings.CreatedBySearch];
            ///LastUpdatedBy
            string LastUpdatedBySearch = domainObject.SearchStrings[(int)LanguageStrings.LastUpdatedBySearch];

            // CreatedOnSearchOperator and CreatedBySearch go through SearchHelper.StringOp
            // together as one argument; the other values are passed on as read.
            return repository.GetLanguageSearch(LanguageIDSearch, SearchHelper.StringOp(CreatedOnSearchOperator, CreatedBySearch), SeqnSearch, LastUpdatedOnSearchOperator, FlagsSearch, LastUpdatedBySearch);
        }

        #endregion
    }
}
