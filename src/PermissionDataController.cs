/*
 * Serves Permission records by handing each call to one static PermissionRepository shared across
 * instances. Reads, inserts, updates and deletes go to the repository one record at a time, with
 * the list variants looping in input order. This controller has no Search method.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PermissionDataController : IDALDataController<Permission>
    {
        #region Declaration

        /// <summary>
        /// Created once by the static constructor before the type is first used, so every instance
        /// reads and writes through the same object.
        /// </summary>
        private static PermissionRepository repository;

        #endregion

        #region Constructor

        static PermissionDataController()
        {
            repository = new PermissionRepository("Oblavan");
        }
        #endregion

        #region Interface IDataController Permission
        public BusinessEntities.Permission GetOne(int iD)
        {
            return repository.GetPermissionByID(iD);
        }

        /// <summary>
        /// One GetPermissionByID call per ID; the output keeps input order and duplicates, and an
        /// empty list returns an empty list without touching the repository.
        /// </summary>
        public List<BusinessEntities.Permission> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for Role.GetMany.");

            List<BusinessEntities.Permission> utr = new List<BusinessEntities.Permission>();

            foreach (int i in iD)
                utr.Add(repository.GetPermissionByID(i));

            return utr;
        }

        public List<BusinessEntities.Permission> GetAll()
        {
            return repository.GetAllFromPermission();
        }

        public Permission InsertOne(Permission domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list holding the same objects passed in, in the same order, after each has
        /// gone through Add.
        /// </summary>
        public List<BusinessEntities.Permission> InsertMany(List<Permission> domainObject)
        {

            List<Permission> result = new List<Permission>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        public void UpdateOne(Permission domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Permission> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Permission domainObject)
        {
            repository.Remove(domainObject.PermissionID);
        }

        /// <summary>
        /// Deletes by PermissionID alone, one call per item; a failure leaves earlier items already
        /// deleted.
        /// </summary>
        public void DeleteMany(List<Permission> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.PermissionID);
            }
        }

        #endregion

    }
}
