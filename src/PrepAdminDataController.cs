using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using DAO = BraveNor.LIMS.DAL.DataAccess;
using ILDAC = BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using DAL = BraveNor.LIMS.DAL.BusinessEntities;
    /// <summary>
    /// Controller for preparation admin settings. The search and location lookups go to one shared
    /// repository.
    /// </summary>
    public class PrepAdminDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.PrepAdmin>
    {
        static DAO.PrepAdminRepository repository;

        /// <summary>
        /// Runs once, before first use. All instances share this repository.
        /// </summary>
        static PrepAdminDataController()
        {
            repository = new DAO.PrepAdminRepository("Oblavan");
        }

        #region

        /// <summary>
        /// Get one PrepAdmin object by specifying the id.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public DAL.PrepAdmin GetOne(int iD)
        {
            //This method is not implemented intentionally.
            return new DAL.PrepAdmin();
        }

        /// <summary>
        /// Get a list of PrepAdmin objects by providing a list of ids.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<DAL.PrepAdmin> GetMany(List<int> iD)
        {
            // Null is rejected. Any other list, including an empty one, returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for PrepAdmin.GetMany.");
            }
            else
            {
                List<DAL.PrepAdmin> list = new List<DAL.PrepAdmin>();

                foreach (var itemID in iD)
                {

                }

                return list;
            }
        }

        /// <summary>
        /// Get all PrepAdmin objects.
        /// </summary>
        /// <returns></returns>
        public List<DAL.PrepAdmin> GetAll()
        {
            //This method is not implemented intentionally.
            return new List<DAL.PrepAdmin>();
        }

        /// <summary>
        /// Insert One PrepAdmin 
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public DAL.PrepAdmin InsertOne(DAL.PrepAdmin domainObject)
        {
            // The same instance is returned after Add, so values the repository writes back reach
            // the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Insert Many PrepAdmin
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<DAL.PrepAdmin> InsertMany(List<DAL.PrepAdmin> domainObject)
        {
            // Adds run one by one with no shared transaction. A failure part way leaves the
            // earlier rows in place.
            List<DAL.PrepAdmin> list = new List<DAL.PrepAdmin>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Update One PrepAdmin
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(DAL.PrepAdmin domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update Many PrepAdmin
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<DAL.PrepAdmin> domainObject)
        {
            // Each item is saved separately, so a failure does not undo earlier saves.
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete One PrepAdmin
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(DAL.PrepAdmin domainObject)
        {
            // Removal is by PrepAdminID only.
            repository.Remove(domainObject.PrepAdminID);
        }

        /// <summary>
        /// Delete Many PrepAdmin
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<DAL.PrepAdmin> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.PrepAdminID);
            }
        }

        /// <summary>
        /// Search by custom for PrepAdmin
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<DAL.PrepAdmin> Search(WCFSearchParameter domainObject)
        {
            // Expects at least four SearchInts and two SearchStrings. Fewer throws
            // IndexOutOfRangeException.
            int? iLocationID = domainObject.SearchInts[0];
            int? iPrepKeyOp = domainObject.SearchInts[1];
            int? iPrepKeyType = domainObject.SearchInts[2];
            int? iIsActive = domainObject.SearchInts[3];
            string strPrepKey = domainObject.SearchStrings[0];
            string strPrepDetails = domainObject.SearchStrings[1];
            string strPrepNotes = null;
            // The third string is optional. Notes stay null when only two strings are supplied.
            if (domainObject.SearchStrings.Count() > 2)
            {
                strPrepNotes = domainObject.SearchStrings[2];
            }

            // The key text goes through SearchHelper.StringOp with the operator, so the repository
            // receives one combined key argument.
            return repository.GetPrepAdminSearch(iLocationID, SearchHelper.StringOp(iPrepKeyOp, strPrepKey), iPrepKeyType, iIsActive, strPrepDetails, strPrepNotes);
        }

        public List<DAL.PrepAdmin> GetPrepAdminByLocationID(int locationID)
        {
            // Null for every other filter gives the location-only form of the same search.
            return repository.GetPrepAdminSearch(locationID, null, null, null, null, null);
        }

        public List<DAL.PrepAdmin> GetPrepAdminByLocationIDAndPrepKey(int locationID, string key)
        {
            // The key is passed raw, without StringOp, so no operator is applied to it.
            return repository.GetPrepAdminSearch(locationID, key, null, null, null, null);
        }
        #endregion
    }
}
