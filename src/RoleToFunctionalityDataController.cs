/*
 * Provides create, read, update, delete and search for RoleToFunctionality records by forwarding
 * each call to one repository shared by every controller instance. The batch methods loop over
 * their input and make one repository call per element. Search turns positional search slots into
 * named filters before the repository query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class RoleToFunctionalityDataController : IDALDataController<RoleToFunctionality>
    {
        /// <summary>
        /// Because this is static, every controller instance uses the same repository, created once
        /// by the static constructor.
        /// </summary>
        static private BraveNor.LIMS.DAL.DataAccess.RoleToFunctionalityRepository repository;

        static RoleToFunctionalityDataController()
        {
            repository = new BraveNor.LIMS.DAL.DataAccess.RoleToFunctionalityRepository("Oblavan");
        }

        public RoleToFunctionality GetOne(Int32 iD)
        {
            return repository.GetRoleToFunctionalityByRoleToFunctionalityID(iD);
        }

        public List<RoleToFunctionality> GetMany(List<Int32> iD)
        {
            // A null list throws here. An empty list returns an empty result. A repeated id is
            // fetched and added once per occurrence, in input order.
            if (iD == null)
            {
                throw new Exception("You must supply an id for RoleToFunctionality.GetMany.");
            }

            var returnItems = new List<RoleToFunctionality>();
            foreach (int i in iD)
            {
                returnItems.Add(repository.GetRoleToFunctionalityByRoleToFunctionalityID(i));
            }

            return returnItems;
        }

        public List<RoleToFunctionality> GetAll()
        {
            return repository.GetAllFromRoleToFunctionality();
        }

        public RoleToFunctionality InsertOne(RoleToFunctionality domainObject)
        {
            repository.Add(domainObject);
            // Returns the same reference it was given, so anything Add sets on it is visible to
            // the caller.
            return domainObject;
        }

        public List<RoleToFunctionality> InsertMany(List<RoleToFunctionality> domainObject)
        {
            var returnItems = new List<RoleToFunctionality>();
            foreach (RoleToFunctionality o in domainObject)
            {
                repository.Add(o);
                returnItems.Add(o);
            }
            return returnItems;
        }

        public void UpdateOne(RoleToFunctionality domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<RoleToFunctionality> domainObject)
        {
            foreach (RoleToFunctionality o in domainObject)
            {
                repository.Save(o);
            }
        }

        public void DeleteOne(RoleToFunctionality domainObject)
        {
            // Only the ID is passed on; the object's other fields play no part in the removal.
            repository.Remove(domainObject.RoleToFunctionalityID);
        }

        public void DeleteMany(List<RoleToFunctionality> domainObject)
        {
            foreach (RoleToFunctionality o in domainObject)
            {
                repository.Remove(o.RoleToFunctionalityID);
            }
        }

        public List<RoleToFunctionality> Search(WCFSearchParameter domainObject)
        {
            // SearchInts needs at least six slots and SearchStrings at least one. Slot 0 is the
            // row id, slot 2 the functionality id and slot 3 the role id.
            Int32? roleToFunctionalityID = domainObject.SearchInts[0];
            Int32? categoriesID = domainObject.SearchInts[1];
            Int32? functionalityID = domainObject.SearchInts[2];
            Int32? roleID = domainObject.SearchInts[3];
            Int32? groupsID = domainObject.SearchInts[4];
            Int32? xCompanyID = domainObject.SearchInts[5];
            String xFunctionalityCode = domainObject.SearchStrings[0];

            // The repository takes the functionality and role ids before the row id, so the
            // arguments are reordered from slot order here.
            return repository.GetRoleToFunctionalitySearch(functionalityID, roleID, roleToFunctionalityID,
            categoriesID, groupsID, xCompanyID, xFunctionalityCode);
        }
    }
}
