using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using DAO = BraveNor.LIMS.DAL.DataAccess;
using ILDAC = BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using DAL = BraveNor.LIMS.DAL.BusinessEntities;
    /// <summary>
    /// Controller for ovens, backed by one shared repository.
    /// </summary>
    public class OvenDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.Oven>
    {
        static DAO.OvenRepository repository;

        /// <summary>
        /// Runs once per AppDomain, before first use. All instances share this repository.
        /// </summary>
        static OvenDataController()
        {
            repository = new DAO.OvenRepository("Oblavan");
        }

        #region

        /// <summary>
        /// Get one Oven object by specifying the id.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public DAL.Oven GetOne(int iD)
        {
            return repository.GetOvenByOvenID(iD);
        }

        /// <summary>
        /// Get a list of Oven objects by providing a list of ids.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<DAL.Oven> GetMany(List<int> iD)
        {
            // Null is rejected. An empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Oven.GetMany.");
            }
            else
            {
                List<DAL.Oven> list = new List<DAL.Oven>();

                // One lookup per id, in input order. Duplicate ids repeat in the result.
                foreach (var itemID in iD)
                {
                    list.Add(repository.GetOvenByOvenID(itemID));
                }

                return list;
            }
        }

        /// <summary>
        /// Get all Oven objects.
        /// </summary>
        /// <returns></returns>
        public List<DAL.Oven> GetAll()
        {
            return repository.GetAllFromOven();
        }

        /// <summary>
        /// Insert One Oven 
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public DAL.Oven InsertOne(DAL.Oven domainObject)
        {
            // The same instance is returned after Add, with any repository-set values on it.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Insert Many Oven
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<DAL.Oven> InsertMany(List<DAL.Oven> domainObject)
        {
            // Adds are not grouped. A failure part way keeps the earlier inserts.
            List<DAL.Oven> list = new List<DAL.Oven>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Update One Oven
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(DAL.Oven domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update Many Oven
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<DAL.Oven> domainObject)
        {
            // Each Save runs on its own.
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete One Oven
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(DAL.Oven domainObject)
        {
            // Removal is by OvenID only.
            repository.Remove(domainObject.OvenID);
        }

        /// <summary>
        /// Delete Many Oven
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<DAL.Oven> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.OvenID);
            }
        }

        /// <summary>
        /// Search by custom for Oven
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<DAL.Oven> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool. Other types throw
            // InvalidCastException.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            // Needs five SearchInts and three SearchStrings, read by position.
            int? iFS1Op = domainObject.SearchInts[0];
            int? iFS1Type = domainObject.SearchInts[1];
            int? iFS2Op = domainObject.SearchInts[2];
            int? iFS2Type = domainObject.SearchInts[3];
            int? iFS3Op = domainObject.SearchInts[4];
            string strFS1 = domainObject.SearchStrings[0];
            string strFS2 = domainObject.SearchStrings[1];
            string strFS3 = domainObject.SearchStrings[2];


            // Argument positions must match the repository's GetOvenSearch parameters.
            return repository.GetOvenSearch(isActive, iFS1Op, SearchHelper.StringOp(iFS1Type, strFS1), SearchHelper.StringOp(iFS2Op, strFS2), iFS2Type, iFS3Op, strFS3);
        }

        #endregion
    }
}
