/*
 * Exposes CRUD access to RoleToFuncToPermission records by forwarding each call to one repository
 * that every instance shares. Reads fetch by ID, by role ID, or all rows, and the list reads call
 * the single-item lookup once per ID, so results follow input order. Writes add, save or remove
 * items one at a time, and deletes pass only the record's ID.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class RoleToFuncToPermissionDataController : IDALDataController<RoleToFuncToPermission>
    {
        /// <summary>
        /// Built once by the static constructor and shared by every instance, so controllers hold
        /// no state of their own.
        /// </summary>
        private static RoleToFuncToPermissionRepository repository;
        static RoleToFuncToPermissionDataController()
        {
            repository = new RoleToFuncToPermissionRepository("Oblavan");
        }

        #region Read
        public RoleToFuncToPermission GetOne(int iD)
        {
            return repository.GetRoleToFuncToPermissionByRoleToFuncToPermissionID(iD);
        }
        /// <summary>
        /// A null list throws, and an empty list returns an empty list. Duplicate IDs are looked up
        /// again and appear twice, e.g. [5, 5] gives two entries.
        /// </summary>
        public List<RoleToFuncToPermission> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for RoleToFuncToPermission.GetMany.");
            }
            var resultList = new List<RoleToFuncToPermission>();
            foreach (var item in iD)
            {
                resultList.Add(repository.GetRoleToFuncToPermissionByRoleToFuncToPermissionID(item));
            }
            return resultList;
        }
        public List<RoleToFuncToPermission> GetManyByRoleID(int roleID)
        {
            return repository.GetRoleToFuncToPermissionByRoleID(roleID);
        }
        public List<RoleToFuncToPermission> GetAll()
        {
            return repository.GetAllFromRoleToFuncToPermission();
        }
        #endregion
        #region Write
        /// <summary>
        /// Returns the same reference it was given, so the caller sees whatever the repository's
        /// Add did to the object.
        /// </summary>
        public RoleToFuncToPermission InsertOne(RoleToFuncToPermission domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Items are added in list order, and an exception from Add stops the loop before any later
        /// items are added.
        /// </summary>
        public List<RoleToFuncToPermission> InsertMany(List<RoleToFuncToPermission> domainObject)
        {
            var returnlist = new List<RoleToFuncToPermission>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnlist.Add(item);
            }
            return returnlist;
        }
        public void UpdateOne(RoleToFuncToPermission domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<RoleToFuncToPermission> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }
        /// <summary>
        /// Only RoleToFuncToPermissionID is used to find the row; the object's other fields are
        /// ignored.
        /// </summary>
        public void DeleteOne(RoleToFuncToPermission domainObject)
        {
            repository.Remove(domainObject.RoleToFuncToPermissionID);
        }
        public void DeleteMany(List<RoleToFuncToPermission> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.RoleToFuncToPermissionID);
            }
        }
        #endregion
    }
}
