/*
 * Gives the data layer read, write, delete and search access to translations through one shared
 * repository. Inserts can take a caller-supplied transaction that is passed down to each
 * repository Add. The other many-item calls loop with one repository call per element, and Search
 * maps positional arrays onto one repository search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectTranslationDataController : IDALDataController<ObjectTranslation> 
    {
        /// <summary>
        /// Static and shared by all instances; created once by the static constructor.
        /// </summary>
        private static ObjectTranslationRepository repository;

        static ObjectTranslationDataController() 
		{
			repository = new ObjectTranslationRepository("Oblavan");
        }

        public ObjectTranslation GetOne(int iD)
        {
            return repository.GetObjectTranslationByObjectTranslationID(iD);
        }

        public List<ObjectTranslation> GetMany(List<int> iD)
        {
            var list = new List<ObjectTranslation>();
            if (iD == null) { throw new Exception("You must supply an id for ObjectTranslation.GetMany."); }
            foreach(var id in iD)
            {
                list.Add(repository.GetObjectTranslationByObjectTranslationID(id));
            }
            return list;
        }

        public List<ObjectTranslation> GetAll()
        {
            return repository.GetAllFromObjectTranslation();
        }

        public ObjectTranslation InsertOne(ObjectTranslation domainObject)
        {
            // Passes a null transaction, so this insert is not tied to any transaction opened by
            // the caller.
            repository.Add(domainObject, null);
            return domainObject;
        }

        public List<ObjectTranslation> InsertMany(List<ObjectTranslation> domainObject) 
        {
           // Delegates to the transaction overload with null, so both insert paths share one loop.
           return InsertMany(domainObject, null);
        }

        /// <summary>
        /// Passes the same transaction to every Add, so the caller can group all inserts in one
        /// unit of work. This method neither commits nor rolls back; the caller owns the
        /// transaction and must finish it.
        /// </summary>
        public List<ObjectTranslation> InsertMany(List<ObjectTranslation> domainObject, DbTransaction dbTransaction) 
        {
            var result = new List<ObjectTranslation>();
            foreach (var objectTranslation in domainObject)
            {
                repository.Add(objectTranslation, dbTransaction);
                result.Add(objectTranslation);
            }
            return result;
        }
        public void UpdateOne(ObjectTranslation domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ObjectTranslation> domainObject)
        {
            foreach (var objectTranslation in domainObject)
            {
                repository.Save(objectTranslation);
            }
        }

        /// <summary>
        /// Deletes by key; the other fields are ignored.
        /// </summary>
        public void DeleteOne(ObjectTranslation domainObject)
        {
            repository.Remove(domainObject.ObjectTranslationID);
        }

        public void DeleteMany(List<ObjectTranslation> domainObject)
        {
            foreach (var objectTranslation in domainObject)
            {
                repository.Remove(objectTranslation.ObjectTranslationID);
            }
        }
        /// <summary>
        /// Positions are fixed: SearchInts indexes 0 to 8 and SearchStrings 0 to 4. A missing slot
        /// makes the indexing throw.
        /// </summary>
        public List<ObjectTranslation> Search(WCFSearchParameter domainObject)
        {
            var ints = domainObject.SearchInts;
            var strings = domainObject.SearchStrings;
            var recordModified = ints[0];
            var routingId = ints[1];
            var routingId_op = ints[2];
            var divisionId = ints[3];
            var locationId = ints[4];
            var destinationDivisionId = ints[5];
            var destinationDivisionId_op = ints[6];
            var flags = ints[7];
            var lastUpdatedBy = ints[8];
            var belongsTo = strings[0];
            var recordId = strings[1];
            var localIdentifier = strings[2];
            var rRCode = strings[3];
            var secondaryLocalIdentifier = strings[4];

            // The argument order must match the repository's parameter list, since every value is
            // passed by position.
            return repository.GetObjectTranslationSearch(
                recordModified
                ,routingId
                ,SearchHelper.StringOp(locationId, belongsTo)
                ,recordId
                ,SearchHelper.StringOp(destinationDivisionId, localIdentifier)
                ,routingId_op
                ,SearchHelper.StringOp(destinationDivisionId_op, rRCode)
                ,divisionId
                ,flags
                ,lastUpdatedBy
                ,secondaryLocalIdentifier);
        }
    }
}
