using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// DataController for the Table
    /// </summary>
    public class DepartmentDataController : IDALDataController<Department>
    {
        #region Variables
        //Database containing stored procedures.
        private static DepartmentRepository repository;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        static DepartmentDataController()
        {
            // Shared static repository, built once for all DepartmentDataController calls.
            repository = new DepartmentRepository("Oblavan");
        }
        #endregion

        #region Methods

        #region GetOne
        /// <summary>
        /// Gets a single item from the repository by key.
        /// </summary>
        /// <param name="iD"> the id of the item to retrieve</param>
        /// <returns>the item</returns>
        public Department GetOne(int iD)
        {
            return repository.GetDepartmentByDepartmentsID(iD);
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets a List of items from the repository.
        /// </summary>
        /// <param name="iD">A list of ids to retrieve</param>
        /// <returns> A List of items.</returns>
        public List<Department> GetMany(List<int> iD)
        {
            // Null throws; an empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Department.GetMany.");
            }
            else
            {
                var result = new List<Department>();

                // Results follow input order, one per id, duplicates included.
                foreach (var id in iD)
                {
                    result.Add(repository.GetDepartmentByDepartmentsID(id));
                }

                return result;
            }
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Gets all items from the repository.
        /// </summary>
        /// <returns>A list of items with all of the data filled.</returns>
        public List<Department> GetAll()
        {
            return repository.GetAllFromDepartment();
        }
        #endregion
        #region Insert
        /// <summary>
        /// Adds a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public Department InsertOne(Department domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Adds many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public List<Department> InsertMany(List<Department> domainObject)
        {
            var result = new List<Department>();

            // Adds run one at a time; a failure part way leaves earlier departments added.
            foreach (Department element in domainObject)
            {
                repository.Add(element);
                result.Add(element);
            }
            return result;
        }
        #endregion
        #region Update
        /// <summary>
        /// Save a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateOne(Department domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region Update Many
        /// <summary>
        /// Save Many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateMany(List<Department> domainObject)
        {
            foreach (Department element in domainObject)
            {
                repository.Save(element);
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Remove a single element from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteOne(Department domainObject)
        {
            // The key is DepartmentsID, with the plural, as used throughout this controller.
            repository.Remove(domainObject.DepartmentsID);
        }
        #endregion
        #region Delete Many
        /// <summary>
        /// Remove Many elements from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteMany(List<Department> domainObject)
        {
            foreach (Department element in domainObject)
            {
                repository.Remove(element.DepartmentsID);
            }
        }
        #endregion
        #region Search
        public List<Department> Search(WCFSearchParameter domainObject)
        {
            #region Get Objects
            // SearchObjects slot 0 carries the disabled flag; a missing array or entry throws.
            var wcfDisabled = (Boolean?)domainObject.SearchObjects[0];
            #endregion
            #region Get Ints
            // SearchInts needs four slots in this order; slot 1 is the match operator for the
            // department name.
            var departmentsID = domainObject.SearchInts[0];
            var desc = domainObject.SearchInts[1];
            var departmentCode = domainObject.SearchInts[2];
            var pMBased = domainObject.SearchInts[3];
            #endregion
            #region Get Strings
            var department = domainObject.SearchStrings[0];
            var pMChequeCode = domainObject.SearchStrings[1];
            #endregion

            // Only the department name goes through StringOp; pMChequeCode is passed as given.
            var result = repository.GetDepartmentSearch(
                        wcfDisabled: wcfDisabled,
                        departmentsID: departmentsID,
                        department: SearchHelper.StringOp(desc, department),
                        departmentCode: departmentCode,
                        pMBased: pMBased,
                        pMChequeCode:pMChequeCode
                        );

            return result;
        }
        #endregion

        #endregion
    }
}
