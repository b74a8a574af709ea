using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Wraps a single AuditRepository shared by every instance and thread; each method passes
    /// straight through to it, adding only a null check in GetMany and argument mapping in Search.
    /// </summary>
    public class AuditDataController : IDALDataBigIntController<Audit>
    {
        //Create new database repository
        private static AuditRepository repository;

        static AuditDataController()
        {
            // Runs once per AppDomain before first use; if the repository constructor throws,
            // every later use of this class fails with a TypeInitializationException.
            repository = new AuditRepository("labuser");
            
        }

        /// <summary>
        /// Gets a single instance of an Audit
        /// </summary>
        /// <param name="ID">The ID to find by</param>
        public Audit GetOne(long ID)
        {
            return repository.GetAuditByAuditID(ID);
        }

        /// <summary>
        /// Gets a list of instances of an Audit
        /// </summary>
        /// <param name="ID">The list of IDs to find by</param>
        public List<Audit> GetMany(List<long> ID)
        {
            if (ID == null)
            {
                // A null list is rejected, but an empty list is allowed and returns an empty
                // result without touching the repository.
                throw new Exception("You must supply an id for Audit.GetMany.");
            }

            List<Audit> retAuditObjects = new List<Audit>();

            foreach (long I in ID)
            {
                // The ID keeps its full long range, so every ID is looked up under its own number.
                long i = I;
                Audit auditObject = repository.GetAuditByAuditID(i);
                // Whatever the lookup returns is added as is, so the result keeps the input order
                // and count, duplicates included.
                retAuditObjects.Add(auditObject);
            }

            return retAuditObjects;
        }

        /// <summary>
        /// Get all instances of an Audit
        /// </summary>
        public List<Audit> GetAll()
        {
            return repository.GetAllFromAudit();
        }


        /// <summary>
        /// Inserts one instance of Audit into the Database
        /// </summary>
        /// <param name="domainObject">Audit to be instered</param>
        public Audit InsertOne (Audit domainObject)
        {
            // Passing null as the transaction has the same effect as calling the overload below
            // with its default.
            repository.Add(domainObject, null);
            return domainObject;
        }
        /// <summary>
        /// Transactionable Insert One
        /// </summary>
        public Audit InsertOne(Audit domainObject, System.Data.Common.DbTransaction dbTransaction = null)
        {
            // The caller owns the transaction and must commit or roll it back; this method does
            // neither.
            repository.Add(domainObject, dbTransaction);
            return domainObject;
        }
        /// <summary>
        /// Inserts many instances of Audit into the Database
        /// </summary>
        /// <param name="domainObject">List of Audit to be instered</param>
        public List<Audit> InsertMany(List<Audit> domainObject)
        {
            // Each Add runs on its own, so a failure partway through leaves the earlier rows
            // inserted and returns nothing.
            List<Audit> returnAudits = new List<Audit>();
            //Insert each Audit into the database
            foreach (Audit CAS in domainObject)
            {
                repository.Add(CAS, null);
                returnAudits.Add(CAS);
            }

            return returnAudits;
        }

        /// <summary>
        /// Updates an instance of a Audit into the Database
        /// </summary>
        public void UpdateOne(Audit domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// Updates a List of instances of a Audit into the Database
        /// </summary>
        public void UpdateMany(List<Audit> domainObject)
        {
            foreach (Audit CAS in domainObject)
            {
                repository.Save(CAS);
            }
        }

        /// <summary>
        /// Delete an instance of a Audit from the Database
        /// </summary>
        /// <param name="domainObject">Audit to be deleted</param>
        public void DeleteOne(Audit domainObject)
        {
            // Only the AuditID is used, so a null domainObject throws before the repository is
            // called.
            repository.Remove(domainObject.AuditID);
        }

        /// <summary>
        /// Recovers a deleted Audit
        /// </summary>
        /// <param name="domainObject">Audit to be recovered</param>
        public void Recovery(Audit domainObject)
        {
            repository.Recovery(domainObject.AuditID);
        }

        /// <summary>
        /// Deletes a List of instances of a Audit from the Database
        /// </summary>
        /// <param name="domainObject">List of Audits to be deleted</param>
        public void DeleteMany(List<Audit> domainObject)
        {
            foreach (Audit CAS in domainObject)
            {
                repository.Remove(CAS.AuditID);
            }
        }

        /// <summary>
        /// Finds instances of a Audit from the Database
        /// </summary>
        /// <param name="domainObject">Audit object containing the search parameters</param>
        public List<Audit> Search(WCFSearchParameter domainObject)
        {
            // The SearchBigInts, SearchInts and SearchStrings arrays must hold at least 2, 7 and 5
            // entries, or this throws IndexOutOfRangeException.
            long? AuditIDFrom = domainObject.SearchBigInts[0];
            long? AuditIDTo = domainObject.SearchBigInts[1];
            int? AuditTypeFrom = domainObject.SearchInts[0];
            int? AuditTypeTo = domainObject.SearchInts[1];
            int? AuditType = domainObject.SearchInts[2];
            int? AssignedToUserTypeID = domainObject.SearchInts[3];
            int? AssignedTo = domainObject.SearchInts[4];
            int? CreatedByUserTypeID = domainObject.SearchInts[5];
            int? CreatedBy = domainObject.SearchInts[6];
            string CreatedOnDateFrom = domainObject.SearchStrings[0];
            string CreatedOnDateTo = domainObject.SearchStrings[1];
            string DueDateFrom = domainObject.SearchStrings[2];
            string DueDateTo = domainObject.SearchStrings[3];
            string DueDate = domainObject.SearchStrings[4];

            // The repository takes its arguments by position, in this exact order;
            // SearchHelper.StringOp folds an int and a string into one argument, so keep each pair
            // together when reordering.
            return repository.GetAuditSearch(AuditTypeTo, SearchHelper.StringOp(AuditType, CreatedOnDateFrom), AuditIDTo, CreatedOnDateTo, AuditIDFrom, AuditTypeFrom, SearchHelper.StringOp(AssignedTo, DueDateFrom), CreatedByUserTypeID, CreatedBy, DueDateTo, DueDate);
        }
    }
}
