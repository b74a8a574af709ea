/*
 * Serves FunctionalityToPermission link records through one static repository shared by every
 * controller instance, forwarding each call one record at a time. Besides lookups by link ID, it
 * can fetch every link that belongs to one functionality. Its list methods repeat the
 * single-record call for each item, in order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class FunctionalityToPermissionDataController : IDALDataController<FunctionalityToPermission>
    {

        #region Declaration

        /// <summary>
        /// Set once by the static constructor; if the repository constructor throws, every later
        /// use of this type fails with a TypeInitializationException.
        /// </summary>
        private static FunctionalityToPermissionRepository repository;

        #endregion

        #region Constructor

        static FunctionalityToPermissionDataController()
        {
            repository = new FunctionalityToPermissionRepository("Oblavan");
        }

        #endregion

        #region Interface IDataController

        public BusinessEntities.FunctionalityToPermission GetOne(int iD)
        {
            return repository.GetFunctionalityToPermissionByID(iD);
        }

        /// <summary>
        /// Null is rejected before any lookup; otherwise one query runs per ID, so the result has
        /// exactly as many entries as the input, duplicates included.
        /// </summary>
        public List<BusinessEntities.FunctionalityToPermission> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for UserToRole.GetMany.");

            List<BusinessEntities.FunctionalityToPermission> utr = new List<BusinessEntities.FunctionalityToPermission>();

            foreach (int i in iD)
                utr.Add(repository.GetFunctionalityToPermissionByID(i));

            return utr;
        }


        /// <summary>
        /// Filters by the functionality side of the link, returning all its permission links in one
        /// repository call rather than one call per ID.
        /// </summary>
        public List<FunctionalityToPermission> GetManyByFunctionalityID(int functionID)
        {
            return repository.GetFunctionalityToPermissionByFunctionID(functionID);
        }

        public List<BusinessEntities.FunctionalityToPermission> GetAll()
        {
            return repository.GetAllFromFunctionalityToPermission();
        }

        public FunctionalityToPermission InsertOne(FunctionalityToPermission domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// A null list throws NullReferenceException at the foreach; if one Add fails, items added
        /// before it stay added, since nothing here undoes them.
        /// </summary>
        public List<BusinessEntities.FunctionalityToPermission> InsertMany(List<FunctionalityToPermission> domainObject)
        {

            List<FunctionalityToPermission> result = new List<FunctionalityToPermission>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        public void UpdateOne(FunctionalityToPermission domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<FunctionalityToPermission> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(FunctionalityToPermission domainObject)
        {
            repository.Remove(domainObject.FunctionalityToPermissionID);
        }

        public void DeleteMany(List<FunctionalityToPermission> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.FunctionalityToPermissionID);
            }
        }

        #endregion
    }
}
