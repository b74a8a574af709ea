using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.SqlClient;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Passes each QCRuleSet call on to one shared repository.
    /// </summary>
    public class QCRuleSetDataController : IDALDataController<QCRuleSet>
    {
        private static QCRuleSetRepository repository;

        /// <summary>
        /// Runs once, so all instances share one repository.
        /// </summary>
        static QCRuleSetDataController()
        {
            // Create the repository instance
            repository = new QCRuleSetRepository("Oblavan");
        }

        /// <summary>
        /// Gets the QCRuleSet for the given QCRuleSetID
        /// </summary>
        public QCRuleSet GetOne(int ID)
        {
            return repository.GetQCRuleSetByQCRuleSetID(ID);
        }

        /// <summary>
        /// Gets the QCRuleSet for the given QCRuleSetIDs
        /// </summary>
        public List<QCRuleSet> GetMany(List<int> ID)
        {
            // Only null is rejected; an empty list returns an empty result.
            if (ID == null)
                throw new Exception("You must supply an id for QCRuleSet.GetMany.");
            List<QCRuleSet> objs = new List<QCRuleSet>();
            // Lookups run one per ID in input order; duplicate IDs repeat.
            foreach (int v in ID)
            {
                objs.Add(repository.GetQCRuleSetByQCRuleSetID(v));
            }
            return objs;
        }
        
        /// <summary>
        /// Gets all the QCRuleSets.
        /// </summary>
        public List<QCRuleSet> GetAll()
        {
            return repository.GetAllFromQCRuleSet();
        }

        /// <summary>
        /// Inserts the QCRuleSet into database - Returns the object with ID populated
        /// </summary>
        public QCRuleSet InsertOne(QCRuleSet domainObject)
        {
            // The caller's instance is returned and holds any ID written by the repository.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts the QCRuleSets into database - Returns the object with ID populated
        /// </summary>
        public List<QCRuleSet> InsertMany(List<QCRuleSet> domainObject)
        {
            List<QCRuleSet> objs = new List<QCRuleSet>();
            // Items are inserted one by one; a failure leaves the earlier ones in place.
            foreach (QCRuleSet obj in domainObject)
            {
                repository.Add(obj);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Updates the QCRuleSet.
        /// </summary>
        public void UpdateOne(QCRuleSet domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates the QCRuleSets.
        /// </summary>
        public void UpdateMany(List<QCRuleSet> domainObject)
        {
            foreach (QCRuleSet obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Deletes the QCRuleSet.
        /// </summary>
        public void DeleteOne(QCRuleSet domainObject)
        {
            // Deletion is by QCRuleSetID alone.
            repository.Remove(domainObject.QCRuleSetID);
        }

        /// <summary>
        /// Deletes the QCRuleSets.
        /// </summary>
        public void DeleteMany(List<QCRuleSet> domainObject)
        {
            foreach (QCRuleSet obj in domainObject)
            {
                repository.Remove(obj.QCRuleSetID);
            }
        }

        /// <summary>
        /// Searches QCRuleSets.
        /// </summary>
        public List<QCRuleSet> Search(WCFSearchParameter domainObject)
        {
            // Slot order differs from the argument order: SearchInts[4] and [5] are the string
            // operators for SearchStrings[0] and [1], while SearchInts[2] and [3] come after the
            // strings. SearchInts needs 8 entries, SearchStrings 3, and SearchObjects an object
            // array whose first item is a bool or null.
            return repository.GetQCRuleSetSearch(
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[0]),
                SearchHelper.StringOp(domainObject.SearchInts[5], domainObject.SearchStrings[1]),
                domainObject.SearchInts[2],
                domainObject.SearchInts[3],
                (bool?)domainObject.SearchObjects[0],
                domainObject.SearchInts[6],
                domainObject.SearchInts[7],
                domainObject.SearchStrings[2]
            );
        }
    }
}
