/*
 * Serves Role records by forwarding each read, write and search to one static RoleRepository
 * shared by every instance. List methods call the single-record repository method once per item,
 * in input order. Search unpacks a positional WCFSearchParameter into the repository's role
 * search.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class RoleDataController : IDALDataController<Role>
    {
        #region Declaration

        /// <summary>
        /// Static, so one repository serves all RoleDataController instances; only the static
        /// constructor sets it.
        /// </summary>
        private static RoleRepository repository;

        #endregion
		
        #region Constructor

        static RoleDataController()
        {
            repository = new RoleRepository("Oblavan");
        }

        #endregion

        public BusinessEntities.Role GetOne(int iD)
        {
            return repository.GetRoleByRoleID(iD);
        }

        /// <summary>
        /// Null throws before any lookup; otherwise the result has one entry per input ID,
        /// duplicates included, in input order.
        /// </summary>
        public List<BusinessEntities.Role> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for Role.GetMany.");

            List<BusinessEntities.Role> utr = new List<BusinessEntities.Role>();

            foreach (int i in iD)
                utr.Add(repository.GetRoleByRoleID(i));

            return utr;
        }

        public List<BusinessEntities.Role> GetAll()
        {
            return repository.GetAllFromRole();
        }

        public Role InsertOne(Role domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// A null list throws at the foreach; items added before a failing Add remain added.
        /// </summary>
        public List<BusinessEntities.Role> InsertMany(List<Role> domainObject)
        {

            List<Role> result = new List<Role>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        public void UpdateOne(Role domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Role> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Role domainObject)
        {
            repository.Remove(domainObject.RoleID);
        }

        public void DeleteMany(List<Role> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.RoleID);
            }
        }

        /// <summary>
        /// Positions map as: SearchObjects[0] as a nullable bool, SearchInts[0] and [1] directly,
        /// SearchInts[2] and [3] paired with SearchStrings[0] and [1] via SearchHelper.StringOp.
        /// Then come SearchInts[4], [5] and SearchStrings[2], and last SearchInts[6] narrowed to a
        /// nullable short.
        /// </summary>
        public List<Role> Search(WCFSearchParameter domainObject) => repository.GetRoleSearch(
            (bool?)domainObject.SearchObjects[0],
            domainObject.SearchInts[0],
            domainObject.SearchInts[1],
            SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]),
            SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[1]),
            domainObject.SearchInts[4],
            domainObject.SearchInts[5],
            domainObject.SearchStrings[2],
            (short?)domainObject.SearchInts[6]);
    }
}
