using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using DAO = BraveNor.LIMS.DAL.DataAccess;
using ILDAC = BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using DAL = BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Controller for pulverizers, backed by one shared repository.
    /// </summary>
    public class PulverizerDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.Pulverizer>
    {
        static DAO.PulverizerRepository repository;

        /// <summary>
        /// Runs once per AppDomain, before first use. All instances share this repository.
        /// </summary>
        static PulverizerDataController()
        {
            repository = new DAO.PulverizerRepository("Oblavan");
        }

        #region

        /// <summary>
        /// Get one Pulverizer object by specifying the id.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public DAL.Pulverizer GetOne(int iD)
        {
            return repository.GetPulverizerByPulverizerID(iD);
        }

        /// <summary>
        /// Get a list of Pulverizer objects by providing a list of ids.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<DAL.Pulverizer> GetMany(List<int> iD)
        {
            // Null is rejected. An empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Pulverizer.GetMany.");
            }
            else
            {
                List<DAL.Pulverizer> list = new List<DAL.Pulverizer>();

                // One lookup per id, kept in input order.
                foreach (var itemID in iD)
                {
                    list.Add(repository.GetPulverizerByPulverizerID(itemID));
                }

                return list;
            }
        }

        /// <summary>
        /// Get all Pulverizer objects.
        /// </summary>
        /// <returns></returns>
        public List<DAL.Pulverizer> GetAll()
        {
            return repository.GetAllFromPulverizer();
        }

        /// <summary>
        /// Insert One Pulverizer 
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public DAL.Pulverizer InsertOne(DAL.Pulverizer domainObject)
        {
            // The same instance is returned after Add, with any repository-set values on it.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Insert Many Pulverizer
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<DAL.Pulverizer> InsertMany(List<DAL.Pulverizer> domainObject)
        {
            // Adds are not grouped in a transaction. A mid-list failure keeps the earlier rows.
            List<DAL.Pulverizer> list = new List<DAL.Pulverizer>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Update One Pulverizer
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(DAL.Pulverizer domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update Many Pulverizer
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<DAL.Pulverizer> domainObject)
        {
            // Each Save is independent of the others.
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete One Pulverizer
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(DAL.Pulverizer domainObject)
        {
            // Removal is by PulverizerID only.
            repository.Remove(domainObject.PulverizerID);
        }

        /// <summary>
        /// Delete Many Pulverizer
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<DAL.Pulverizer> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.PulverizerID);
            }
        }

        /// <summary>
        /// Search by custom for Pulverizer
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<DAL.Pulverizer> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool. Other types throw
            // InvalidCastException.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            // Needs five SearchInts and three SearchStrings. Fewer throws
            // IndexOutOfRangeException.
            int? iFS1Op = domainObject.SearchInts[0];
            int? iFS1Type = domainObject.SearchInts[1];
            int? iFS2Op = domainObject.SearchInts[2];
            int? iFS2Type = domainObject.SearchInts[3];
            int? iFS3Op = domainObject.SearchInts[4];
            string strFS1 = domainObject.SearchStrings[0];
            string strFS2 = domainObject.SearchStrings[1];
            string strFS3 = domainObject.SearchStrings[2];


            // Argument positions must line up with the repository's GetPulverizerSearch
            // parameters.
            return repository.GetPulverizerSearch(isActive, iFS1Op, SearchHelper.StringOp(iFS1Type, strFS1), iFS2Op, SearchHelper.StringOp(iFS2Type, strFS2), iFS3Op, strFS3);
        }

        #endregion
    }
}
