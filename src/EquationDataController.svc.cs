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
    public class EquationDataController : IDALDataController<Equation>
    {
        #region Variables
        //Database containing stored procedures.
        private static EquationRepository repository;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        static EquationDataController()
        {
            // Shared static repository, built once for all EquationDataController calls.
            repository = new EquationRepository("Oblavan");
        }
        #endregion

        #region Methods

        #region GetOne
        /// <summary>
        /// Gets a single item from the repository.
        /// </summary>
        /// <param name="iD"> the id of the item to retrieve</param>
        /// <returns>the item</returns>
        public Equation GetOne(int iD)
        {
            return repository.GetEquationByEquationID(iD);
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets a List of items from the repository.
        /// </summary>
        /// <param name="iD">A list of ids to retrieve</param>
        /// <returns> A List of items.</returns>
        public List<Equation> GetMany(List<int> iD)
        {
            // Null throws; an empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Equation.GetMany.");
            }
            else
            {
                var result = new List<Equation>();

                // Results follow input order, one per id, duplicates included.
                foreach (var id in iD)
                {
                    result.Add(repository.GetEquationByEquationID(id));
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
        public List<Equation> GetAll()
        {
            return repository.GetAllFromEquation();
        }
        #endregion
        #region Insert
        /// <summary>
        /// Adds a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public Equation InsertOne(Equation domainObject)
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
        public List<Equation> InsertMany(List<Equation> domainObject)
        {
            var result = new List<Equation>();

            // Adds run one at a time; a failure part way leaves earlier equations added.
            foreach (Equation element in domainObject)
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
        public void UpdateOne(Equation domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region Update Many
        /// <summary>
        /// Save Many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateMany(List<Equation> domainObject)
        {
            foreach (Equation element in domainObject)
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
        public void DeleteOne(Equation domainObject)
        {
            repository.Remove(domainObject.EquationID);
        }
        #endregion
        #region Delete Many
        /// <summary>
        /// Remove Many elements from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteMany(List<Equation> domainObject)
        {
            foreach (Equation element in domainObject)
            {
                repository.Remove(element.EquationID);
            }
        }
        #endregion
        #region Search
        public List<Equation> Search(WCFSearchParameter domainObject)
        {
            #region Get Objects
            // SearchObjects slot 0 carries the disabled flag; a missing array or entry throws.
            var wcfDisabled = (Boolean?)domainObject.SearchObjects[0];
            #endregion
            #region Get Ints
            // SearchInts needs eight slots and SearchStrings four. Slots 1 to 3 are match
            // operators for strings 0 to 2.
            var locationID = domainObject.SearchInts[0];
            var newLocationCode = domainObject.SearchInts[1];
            var newLocationName = domainObject.SearchInts[2];
            var newEquationNotes = domainObject.SearchInts[3];
            var _operator = domainObject.SearchInts[4];
            var useFormula = domainObject.SearchInts[5];
            var groupID = domainObject.SearchInts[6];
            var isAlwaysIndependent = domainObject.SearchInts[7];
            #endregion
            #region Get Strings
                var newLocationCode2 = domainObject.SearchStrings[0];
                var newLocationName2 = domainObject.SearchStrings[1];
                var newEquationNotes2 = domainObject.SearchStrings[2];
                var operator2 = domainObject.SearchStrings[3];
            #endregion

            // Arguments are positional, so this order must match GetEquationSearch. The integer
            // _operator and the string operator2 are passed separately.
            var result = repository.GetEquationSearch(
                        wcfDisabled,
                        locationID,
                        SearchHelper.StringOp(newLocationCode, newLocationCode2),
                        SearchHelper.StringOp(newLocationName, newLocationName2),
                        SearchHelper.StringOp(newEquationNotes, newEquationNotes2),
                        groupID,
                        isAlwaysIndependent,
                        _operator,
                        useFormula,
                        operator2
                        );

            return result;
        }
        #endregion
        #region GetManyByIds
        /// <summary>
        /// Gets a list of Equations based on selected Ids, may work for too many field in equation.
        /// </summary>
        /// <param name="strXMLEquationID">XML containing the equation ids</param>
        /// <param name="fieldName">the field the ids refer to</param>
        /// <returns>the matching Equations</returns>
        public List<Equation> GetManyByIDs(string strXMLEquationID, EquationGetMany fieldName)
        {
            // Both null and empty XML are rejected before any repository call.
            if (string.IsNullOrEmpty(strXMLEquationID))
            {
                throw new Exception("You must supply an XML containing equation ids for EquationDataController.GetManyByIDs.");
            }
            // The enum name, not its number, is sent, so renaming an EquationGetMany member
            // changes what the repository receives.
            return repository.GetManyEquationByIDs(strXMLEquationID, fieldName.ToString());
        }
        #endregion        
        #endregion
    }
}
