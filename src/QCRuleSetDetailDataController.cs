/*
 * Exposes create, read, update, delete and search for QCRuleSetDetail records by forwarding each
 * call to one repository shared by every instance of the class. The list methods loop over their
 * input and make one repository call per item, in input order, so the results follow that order.
 * Search turns a WCFSearchParameter into positional repository arguments, and lookups by set ID
 * merge the details of several sets into one list.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.SqlClient;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class QCRuleSetDetailDataController : IDALDataController<QCRuleSetDetail>
    {
        /// <summary>
        /// Static and set once, so every controller instance and every thread uses the same
        /// repository object.
        /// </summary>
        private static QCRuleSetDetailRepository repository;

        /// <summary>
        /// Runs once, before the class is first used; if the repository constructor throws here,
        /// the class cannot be used afterwards.
        /// </summary>
        static QCRuleSetDetailDataController()
        {
            // Create the repository instance
            repository = new QCRuleSetDetailRepository("Oblavan");
        }

        /// <summary>
        /// Gets the QCRuleSetDetail for the given QCRuleSetDetailID
        /// </summary>
        public QCRuleSetDetail GetOne(int ID)
        {
            return repository.GetQCRuleSetDetailByQCRuleSetDetailID(ID);
        }

        /// <summary>
        /// Gets the QCRuleSetDetail for the given QCRuleSetDetailIDs
        /// </summary>
        public List<QCRuleSetDetail> GetMany(List<int> ID)
        {
            // Only a null list is rejected; an empty list returns an empty result without calling
            // the repository.
            if (ID == null)
                throw new Exception("You must supply an id for QCRuleSetDetail.GetMany.");
            List<QCRuleSetDetail> objs = new List<QCRuleSetDetail>();
            // One lookup per ID, so duplicate IDs give duplicate entries: {4, 4} returns two
            // results for ID 4.
            foreach (int v in ID)
            {
                objs.Add(repository.GetQCRuleSetDetailByQCRuleSetDetailID(v));
            }
            return objs;
        }

        /// <summary>
        /// Gets the QCRuleSetDetail for the given QCRuleSetIDs
        /// </summary>
        public List<QCRuleSetDetail> GetQCRuleSetDetailByQCRuleSetID(List<int> ID)
        {
            // Same guard as GetMany, including its message, so callers see identical text from
            // both methods.
            if (ID == null)
                throw new Exception("You must supply an id for QCRuleSetDetail.GetMany.");
            List<QCRuleSetDetail> objs = new List<QCRuleSetDetail>();
            foreach (int v in ID)
            {
                // Flattens each set's details into one list in request order: set IDs {2, 9}
                // return all of set 2's details, then all of set 9's. A repeated set ID repeats
                // its details.
                foreach (QCRuleSetDetail rule in repository.GetQCRuleSetDetailByQCRuleSetID(v))
                {
                    objs.Add(rule);
                }                
            }
            return objs;
        }

        /// <summary>
        /// Gets all the QCRuleSetDetails.
        /// </summary>
        public List<QCRuleSetDetail> GetAll()
        {
            return repository.GetAllFromQCRuleSetDetail();
        }

        /// <summary>
        /// Inserts the QCRuleSetDetail into database - Returns the object with ID populated
        /// </summary>
        public QCRuleSetDetail InsertOne(QCRuleSetDetail domainObject)
        {
            repository.Add(domainObject);
            // Returns the same instance that was passed in, so any ID that Add writes onto it is
            // visible to the caller.
            return domainObject;
        }

        /// <summary>
        /// Inserts the QCRuleSetDetails into database - Returns the object with ID populated
        /// </summary>
        public List<QCRuleSetDetail> InsertMany(List<QCRuleSetDetail> domainObject)
        {
            // The returned list is new, but it holds the caller's own objects in input order; a
            // null input list throws when the loop starts.
            List<QCRuleSetDetail> objs = new List<QCRuleSetDetail>();
            foreach (QCRuleSetDetail obj in domainObject)
            {
                // If Add throws partway through, the earlier items have already been added, and
                // this method does not undo them.
                repository.Add(obj);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Updates the QCRuleSetDetail.
        /// </summary>
        public void UpdateOne(QCRuleSetDetail domainObject)
        {
            // Update and delete act on one item per call; the Many versions simply repeat that
            // call for each element.
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates the QCRuleSetDetails.
        /// </summary>
        public void UpdateMany(List<QCRuleSetDetail> domainObject)
        {
            foreach (QCRuleSetDetail obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Deletes the QCRuleSetDetail.
        /// </summary>
        public void DeleteOne(QCRuleSetDetail domainObject)
        {
            // Only the ID is used, so the other fields on the object do not affect which record is
            // removed.
            repository.Remove(domainObject.QCRuleSetDetailID);
        }

        /// <summary>
        /// Deletes the QCRuleSetDetails.
        /// </summary>
        public void DeleteMany(List<QCRuleSetDetail> domainObject)
        {
            foreach (QCRuleSetDetail obj in domainObject)
            {
                repository.Remove(obj.QCRuleSetDetailID);
            }
        }

        /// <summary>
        /// Searches QCRuleSetDetails.
        /// </summary>
        public List<QCRuleSetDetail> Search(WCFSearchParameter domainObject)
        {
            // Arguments are positional and do not follow index order. SearchInts[4..6] are paired
            // with SearchStrings[0..2] through StringOp, then SearchInts[2] and [3], then
            // SearchObjects[0] cast to bool?, which throws unless it is null or a boxed bool. At
            // least 9 ints, 4 strings and 1 object are required, or indexing throws.
            return repository.GetQCRuleSetDetailSearch(
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[0]),
                SearchHelper.StringOp(domainObject.SearchInts[5], domainObject.SearchStrings[1]),
                SearchHelper.StringOp(domainObject.SearchInts[6], domainObject.SearchStrings[2]),
                domainObject.SearchInts[2],
                domainObject.SearchInts[3],
                (bool?)domainObject.SearchObjects[0],
                domainObject.SearchInts[7],
                domainObject.SearchInts[8],
                domainObject.SearchStrings[3]
            );
        }
    }
}
