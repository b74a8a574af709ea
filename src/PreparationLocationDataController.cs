/*
 * Reads, writes and searches PreparationLocation records through one repository that is created
 * once and shared by all instances. Lookups by id and the batch insert, update and delete methods
 * call the repository once per item. Search unpacks the positional slots of a WCFSearchParameter
 * into typed arguments for the repository's search query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using DAO = BraveNor.LIMS.DAL.DataAccess;
using ILDAC = BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using DAL = BraveNor.LIMS.DAL.BusinessEntities;
    public class PreparationLocationDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation>
    {
        /// <summary>
        /// Shared by every instance and assigned only in the static constructor.
        /// </summary>
        static DAO.PreparationLocationRepository repository;

        static PreparationLocationDataController()
        {
            // Runs once, before first use. The string is passed to the repository unchanged.
            repository = new DAO.PreparationLocationRepository("Oblavan");
        }

        #region

        /// <summary>
        /// Get one PreparationLocation object by specifying the id.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public DAL.PreparationLocation GetOne(int iD)
        {
            return repository.GetPreparationLocationByPreparationLocationID(iD);
        }

        /// <summary>
        /// Get a list of PreparationLocation objects by providing a list of ids.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<DAL.PreparationLocation> GetMany(List<int> iD)
        {
            // A null list throws. An empty list returns an empty result with no repository calls.
            if (iD == null)
            {
                throw new Exception("You must supply an id for PreparationLocation.GetMany.");
            }
            else
            {
                List<DAL.PreparationLocation> list = new List<DAL.PreparationLocation>();

                foreach (var itemID in iD)
                {
                    // One lookup is made per id, in input order, and duplicate ids give duplicate
                    // entries.
                    list.Add(repository.GetPreparationLocationByPreparationLocationID(itemID));
                }

                return list;
            }
        }

        /// <summary>
        /// Get all PreparationLocation objects.
        /// </summary>
        /// <returns></returns>
        public List<DAL.PreparationLocation> GetAll()
        {
            return repository.GetAllFromPreparationLocation();
        }

        /// <summary>
        /// Insert One PreparationLocation 
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public DAL.PreparationLocation InsertOne(DAL.PreparationLocation domainObject)
        {
            repository.Add(domainObject);
            // The caller gets back the same reference it passed in, including any change the
            // repository made to it.
            return domainObject;
        }

        /// <summary>
        /// Insert Many PreparationLocation
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<DAL.PreparationLocation> InsertMany(List<DAL.PreparationLocation> domainObject)
        {
            List<DAL.PreparationLocation> list = new List<DAL.PreparationLocation>();

            // If Add fails midway, the earlier items have already been sent to the repository, and
            // no list is returned.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Update One PreparationLocation
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(DAL.PreparationLocation domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update Many PreparationLocation
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<DAL.PreparationLocation> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete One PreparationLocation
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(DAL.PreparationLocation domainObject)
        {
            // Only PreparationLocationID is used to identify the row.
            repository.Remove(domainObject.PreparationLocationID);
        }

        /// <summary>
        /// Delete Many PreparationLocation
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<DAL.PreparationLocation> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.PreparationLocationID);
            }
        }

        /// <summary>
        /// Search by custom for PreparationLocation
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<DAL.PreparationLocation> Search(WCFSearchParameter domainObject)
        {
            // Search needs at least one SearchObjects entry, four SearchInts and two
            // SearchStrings, or indexing fails. A non-null SearchObjects[0] that is not a bool
            // makes the cast throw.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            int? iPrepKeyOp = domainObject.SearchInts[0];
            int? iPrepKeyType = domainObject.SearchInts[1];
            int? iParentID = domainObject.SearchInts[2];
            int? iSortOrder = domainObject.SearchInts[3];
            string strLocationFullName = domainObject.SearchStrings[0];
            string strLocationCode = domainObject.SearchStrings[1];

            // Arguments go in the repository's positional order. SearchInts[1] is the operator
            // that SearchHelper.StringOp applies to the full name, while SearchInts[0] and the
            // location code are passed without change.
            return repository.GetPreparationLocationSearch(isActive, iPrepKeyOp, SearchHelper.StringOp(iPrepKeyType, strLocationFullName), iParentID, iSortOrder, strLocationCode);
        }

        #endregion
    }
}
