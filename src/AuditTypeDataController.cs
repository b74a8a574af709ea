/*
 * Lists, adds, saves, removes and searches audit types through one static AuditTypeRepository that
 * is built once and shared by all instances. The list methods loop over their input and make one
 * repository call per item in input order. Search maps positional slots of a WCFSearchParameter
 * onto the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AuditTypeDataController : IDALDataController<AuditType>
    {
        private static AuditTypeRepository repository;

        /// <summary>
        /// The static constructor builds the shared repository once, before first use, so every
        /// instance reads and writes through the same "Oblavan" repository.
        /// </summary>
        static AuditTypeDataController()
        {
            repository = new AuditTypeRepository("Oblavan");
        }

        public AuditType GetOne(int iD)
        {
            return repository.GetAuditTypeByAuditTypeID(iD);
        }

        /// <summary>
        /// Each id is fetched separately, so results follow input order with duplicates kept. Only
        /// a null list throws; an empty one returns an empty list.
        /// </summary>
        public List<AuditType> GetMany(List<int> iD)
        {
            if (iD != null)
            {
                List<AuditType> orders = new List<AuditType>();
                foreach (int id in iD)
                {
                    orders.Add(repository.GetAuditTypeByAuditTypeID(id));
                }
                return orders;
            }
            else
            {
                throw (new Exception(String.Format("You must supply an id for {0}.GetMany.", "AuditType")));
            }
        }

        public List<AuditType> GetAll()
        {
            return repository.GetAllFromAuditType();
        }

        public AuditType InsertOne(AuditType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list holding the same references that were added, in input order; an empty
        /// input makes no repository calls.
        /// </summary>
        public List<AuditType> InsertMany(List<AuditType> domainObject)
        {
            List<AuditType> auditTypes = new List<AuditType>();
            foreach (AuditType domain in domainObject)
            {
                repository.Add(domain);
                auditTypes.Add(domain);
            }
            return auditTypes;
        }

        public void UpdateOne(AuditType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<AuditType> domainObject)
        {
            foreach (AuditType types in domainObject)
            {
                repository.Save(types);
            }
        }

        /// <summary>
        /// Only AuditTypeID is read from the object passed in, so a stub carrying just the key is
        /// enough.
        /// </summary>
        public void DeleteOne(AuditType domainObject)
        {
            repository.Remove(domainObject.AuditTypeID);
        }

        public void DeleteMany(List<AuditType> domainObject)
        {
            foreach (AuditType types in domainObject)
            {
                repository.Remove(types.AuditTypeID);
            }
        }

        /// <summary>
        /// Needs at least 4 entries in SearchInts and 2 in SearchStrings, or indexing throws. The
        /// operator in SearchInts[1] applies only to sampleType from SearchStrings[0], through
        /// SearchHelper.StringOp. Name and the three integer filters are passed as they are, in the
        /// repository's argument order.
        /// </summary>
        public List<AuditType> Search(WCFSearchParameter domainObject)
        {
            int? auditTypeID = domainObject.SearchInts[0]; // AuditTypeID
            int? op0 = domainObject.SearchInts[1]; // Op [0, GreaterThan, GreaterThanEqual, LessThan, LessThanEqual]
            int? auditAreaID = domainObject.SearchInts[2]; // AuditAreaID 
            int? sampleWeightUnitID = domainObject.SearchInts[3]; // SampleWeightUnitID
            string sampleType = domainObject.SearchStrings[0]; // SampleType
            string name = domainObject.SearchStrings[1]; // Name
            return repository.GetAuditTypeSearch(
                     auditTypeID
                   , SearchHelper.StringOp(op0, sampleType)
                   , auditAreaID
                   , sampleWeightUnitID
                   , name
                );
        }
    }
}
