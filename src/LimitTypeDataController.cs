/*
 * Exposes LimitType records through the IDALDataController contract by delegating to a single
 * static LimitTypeRepository. Reads, inserts, updates and deletes map onto repository calls, and
 * the list versions loop with one call per element. Search converts hard-coded search slots into
 * the arguments of one repository query.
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
    public class LimitTypeDataController : IDALDataController<LimitType>
    {
        /// <summary>
        /// Shared by every instance; set once in the static constructor.
        /// </summary>
        private static DataAccess.LimitTypeRepository repository;

        static LimitTypeDataController()
        {
            repository = new DataAccess.LimitTypeRepository("Oblavan");
        }            

        #region IDALDataController<LimitType> Members

        public LimitType GetOne(int iD)
        {
            return repository.GetLimitTypeByLimitTypeID(iD);
        }

        /// <summary>
        /// The result matches the id list in order and length, with one lookup per id and
        /// duplicates included; a null list is refused with a plain Exception.
        /// </summary>
        public List<LimitType> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for LimitType.GetMany."); }

            List<LimitType> result = new List<LimitType>();

            foreach (int item in iD)
            {
                result.Add(repository.GetLimitTypeByLimitTypeID(item));
            }

            return result;
        }

        public List<LimitType> GetAll()
        {
            return repository.GetAllFromLimitType();
        }

        public LimitType InsertOne(LimitType domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Items are added and collected one by one, so the returned list holds the same references
        /// in input order, up to any item whose Add throws.
        /// </summary>
        public List<LimitType> InsertMany(List<LimitType> domainObject)
        {
            List<LimitType> result = new List<LimitType>();

            foreach (LimitType item in domainObject)
            {
                repository.Add(item);

                result.Add(item); //Add the added items to the return list
            }

            return result;
        }

        public void UpdateOne(LimitType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<LimitType> domainObject)
        {
            foreach (LimitType item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Deletion uses LimitTypeID only; the object's other fields are not read.
        /// </summary>
        public void DeleteOne(LimitType domainObject)
        {
            repository.Remove(domainObject.LimitTypeID);
        }

        public void DeleteMany(List<LimitType> domainObject)
        {
            foreach (LimitType item in domainObject)
            {
                repository.Remove(item.LimitTypeID);
            }
        }

        /// <summary>
        /// Slots are hard-coded: SearchInts 0 to 5 and SearchStrings 0 to 3 must be laid out
        /// exactly as read below, or values land in the wrong filter; shorter collections throw on
        /// indexing.
        /// </summary>
        public List<LimitType> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            ///LimitTypeID
            int? LimitTypeIDSearch = domainObject.SearchInts[0];
            ///LimitText_OP
            int? LimitText_OP = domainObject.SearchInts[1];
            ///Description_OP
            int? Description_OP = domainObject.SearchInts[2];
            ///CreatedOn
            int? CreatedOnSearchOperator = domainObject.SearchInts[3];
            ///LastUpdatedOn
            int? LastUpdatedOnSearchOperator = domainObject.SearchInts[4];
            ///Seqn
            int? SeqnSearch = domainObject.SearchInts[5];
            ///LimitText
            string LimitTextSearch = domainObject.SearchStrings[0];
            ///Description
            string DescriptionSearch = domainObject.SearchStrings[1];
            ///CreatedBy
            string CreatedBySearch = domainObject.SearchStrings[2];
            ///LastUpdatedBy
            string LastUpdatedBySearch = domainObject.SearchStrings[3];

            // LimitText and Description each pair their operator with their text through
            // SearchHelper.StringOp, as do CreatedOnSearchOperator and CreatedBySearch; the ID,
            // the LastUpdatedOn operator, Seqn and LastUpdatedBy pass through unchanged.
            return repository.GetLimitTypeSearch(LimitTypeIDSearch, SearchHelper.StringOp(LimitText_OP, LimitTextSearch), SearchHelper.StringOp(Description_OP, DescriptionSearch), SearchHelper.StringOp(CreatedOnSearchOperator, CreatedBySearch), LastUpdatedOnSearchOperator, SeqnSearch, LastUpdatedBySearch);
        }

        #endregion
    }
}
