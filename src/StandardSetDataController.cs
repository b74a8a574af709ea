/*
 * Forwards create, read, update, delete and search calls for standard sets to a repository. It
 * also adds, lists and removes the detail rows that place standards into a set. The list methods
 * call the single-item repository operation once per element, and Search turns positional arrays
 * into one query. The detail-row methods do not use the shared field: each call builds a fresh
 * detail repository or detail controller.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for standard sets. Every instance shares the one repository built in the static
    /// constructor, so all callers use the "Oblavan" connection.
    /// </summary>
    public class StandardSetDataController : IDALDataController<StandardSet>
    {
        #region Private Members

        /// <summary>
        /// Assigned by the static constructor before the class is first used, then read by every
        /// instance.
        /// </summary>
        private static StandardSetRepository repository;

        #endregion

        #region Constructors

        static StandardSetDataController()
        {
            repository = new StandardSetRepository("Oblavan");
        }

        #endregion

        #region IDALDataController Members

        public StandardSet GetOne(int iD)
        {
            return repository.GetStandardSetByStandradSetID(iD);
        }

        /// <summary>
        /// Throws when the list is null, and an empty list gives an empty result. Results keep the
        /// input order with one entry per id, so a repeated id is fetched and added twice.
        /// </summary>
        public List<StandardSet> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Standard.GetMany.");
            }

            List<StandardSet> retVal = new List<StandardSet>();

            foreach (int id in iD)
            {
                retVal.Add(repository.GetStandardSetByStandradSetID(id));
            }

            return retVal;
        }

        public List<StandardSet> GetAll()
        {
            return repository.GetAllFromStandardSet();
        }

        /// <summary>
        /// Returns the same object that was passed in rather than one read back from storage.
        /// </summary>
        public StandardSet InsertOne(StandardSet domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time in list order. If an Add throws, items already added are not
        /// undone by this loop, and the partial result list is lost with the exception.
        /// </summary>
        public List<StandardSet> InsertMany(List<StandardSet> domainObject)
        {
            List<StandardSet> retVal = new List<StandardSet>();

            foreach (StandardSet dO in domainObject)
            {
                repository.Add(dO);
                retVal.Add(dO);
            }

            return retVal;
        }

        public void UpdateOne(StandardSet domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<StandardSet> domainObject)
        {
            foreach (StandardSet dO in domainObject)
            {
                repository.Save(dO);
            }
        }

        /// <summary>
        /// Only StandardSetID is read from the object.
        /// </summary>
        public void DeleteOne(StandardSet domainObject)
        {
            repository.Remove(domainObject.StandardSetID);
        }

        public void DeleteMany(List<StandardSet> domainObject)
        {
            foreach (StandardSet dO in domainObject)
            {
                repository.Remove(dO.StandardSetID);
            }
        }

        public List<StandardSet> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Initialize an object with the incoming parameters 
            bool? newSearch = (bool?)domainObject.SearchObjects[0];

            // Filters are taken by position: SearchInts index 0 is the set id, 1 the class id, 2
            // the context id, and so on up to 11 for the group id. Missing trailing ints become
            // null and missing strings become empty. For example, a SearchInts of length 3 sets
            // only the first three ids.
            int? standardSetID = domainObject.SearchInts.Length > 0 ? domainObject.SearchInts[0] : null;
            int? standardClassID = domainObject.SearchInts.Length > 1 ? domainObject.SearchInts[1] : null;
            int? contextID = domainObject.SearchInts.Length > 2 ? domainObject.SearchInts[2] : null;
            int? standardSetCodeOperator = domainObject.SearchInts.Length > 3 ? domainObject.SearchInts[3] : null;
            int? standardSetNameOperator = domainObject.SearchInts.Length > 4 ? domainObject.SearchInts[4] : null;
            int? activeOperator = domainObject.SearchInts.Length > 5 ? domainObject.SearchInts[5] : null;
            int? orderByField = domainObject.SearchInts.Length > 6 ? domainObject.SearchInts[6] : null;
            int? pageNumber = domainObject.SearchInts.Length > 7 ? domainObject.SearchInts[7] : null;
            int? pageSize = domainObject.SearchInts.Length > 8 ? domainObject.SearchInts[8] : null;
            int? isoMethod = domainObject.SearchInts.Length > 9 ? domainObject.SearchInts[9] : null;
            int? procedureListingOperator = domainObject.SearchInts.Length > 10 ? domainObject.SearchInts[10] : null;
            int? standardGroupID = domainObject.SearchInts.Length > 11 ? domainObject.SearchInts[11] : null;
            string standardSetName = domainObject.SearchStrings.Length > 0 ? domainObject.SearchStrings[0] : string.Empty;
            string standardSetCode = domainObject.SearchStrings.Length > 1 ? domainObject.SearchStrings[1] : string.Empty;
            string procedureListing = domainObject.SearchStrings.Length > 2 ? domainObject.SearchStrings[2] : string.Empty;


            // The name pairs with the operator at SearchInts index 4 and the code with index 3,
            // and SearchHelper.StringOp folds each pair into one value. The procedure listing and
            // its operator go in separately, without StringOp, and orderByField is narrowed to
            // short by an explicit cast.
            return repository.GetStandardSetSearch(standardSetID, standardClassID, contextID, SearchHelper.StringOp(standardSetNameOperator, standardSetName),
                                                            SearchHelper.StringOp(standardSetCodeOperator, standardSetCode), newSearch, activeOperator, (short?)orderByField,
                                                            pageNumber, pageSize, isoMethod, procedureListing, procedureListingOperator, standardGroupID);

            
        }

        /// <summary>
        /// Uses a new detail controller on each call. That controller's constructor replaces its
        /// static repository, and its method returns an empty list if the lookup throws.
        /// </summary>
        public List<BusinessEntities.StandardSetDetail> GetStandardDetailByStandardSetID(int standardSetID)
        {
            StandardSetDetailDataController stddLogic = new StandardSetDetailDataController();
            return stddLogic.GetStandardDetailByStandardSetID(standardSetID);
        }

        /// <summary>
        /// Builds a detail row from the three values and stores it through a repository made for
        /// this call. Any exception from Add is caught and discarded, so the method returns
        /// normally whether or not the row was stored.
        /// </summary>
        public void MapStandardToStandardSet(int standardID, int standardSetID, int standardSequence)
        {
            StandardSetDetailRepository repo = new StandardSetDetailRepository("Oblavan");
            StandardSetDetail standardSetDetail = new StandardSetDetail();

            standardSetDetail.StandardID = standardID;
            standardSetDetail.StandardSetID = standardSetID;
            standardSetDetail.StandardSequence = standardSequence;

            try
            {
                repo.Add(standardSetDetail);
            }
            catch(Exception)
            {

            }

        }

        /// <summary>
        /// The row is found by the pair of ids, not by a detail id. Unlike the mapping method,
        /// exceptions from Remove reach the caller.
        /// </summary>
        public void RemoveStandardToStandardSet(int standardID, int standardSetID)
        {
            StandardSetDetailRepository repo = new StandardSetDetailRepository("Oblavan");
            repo.Remove(standardID, standardSetID);
        }

        #endregion
    }
}
