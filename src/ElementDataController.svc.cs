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
    public class ElementDataController : IDALDataController<Element>
    {
        #region Variables
        //Database containing stored procedures.
        private static ElementRepository repository;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        static ElementDataController()
        {
            // Shared static repository, built once for all ElementDataController calls.
            repository = new ElementRepository("Oblavan");
        }
        #endregion

        #region Methods

        #region GetOne
        /// <summary>
        /// Gets a single item from the repository by key.
        /// </summary>
        /// <param name="iD"> the id of the item to retrieve</param>
        /// <returns>the item</returns>
        public Element GetOne(int iD)
        {
            return repository.GetElementByElementID(iD);
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets a List of items from the repository.
        /// </summary>
        /// <param name="iD">A list of ids to retrieve</param>
        /// <returns> A List of items.</returns>
        public List<Element> GetMany(List<int> iD)
        {
            // Null throws; an empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Element.GetMany.");
            }
            else
            {
                var result = new List<Element>();

                // Results follow input order, one per id, duplicates included.
                foreach (var id in iD)
                {
                    result.Add(repository.GetElementByElementID(id));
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
        public List<Element> GetAll()
        {
            return repository.GetAllFromElement();
        }
        /// <summary>
        /// Gets all elements by digestCode repository.
        /// </summary>
        /// <returns>A list of elements with all of the data filled.</returns>
        public List<Element> GetElementByDigestCode(string digestCode)
        {
            // No null check here, unlike the digest controller; the code goes straight to the
            // repository.
            return repository.GetElementByDigestCode(digestCode);
        }
        #endregion
        #region Insert
        /// <summary>
        /// Adds a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public Element InsertOne(Element domainObject)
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
        public List<Element> InsertMany(List<Element> domainObject)
        {
            var result = new List<Element>();

            // Adds run one at a time; a failure part way leaves earlier elements added.
            foreach (Element element in domainObject)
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
        public void UpdateOne(Element domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region Update Many
        /// <summary>
        /// Save Many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateMany(List<Element> domainObject)
        {
            foreach (Element element in domainObject)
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
        public void DeleteOne(Element domainObject)
        {
            repository.Remove(domainObject.ElementID);
        }
        #endregion
        #region Delete Many
        /// <summary>
        /// Remove Many elements from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteMany(List<Element> domainObject)
        {
            foreach (Element element in domainObject)
            {
                repository.Remove(element.ElementID);
            }
        }
        #endregion
        #region Search
        /// <summary>
        /// Gets a list of Elements based on match criteria.
        /// </summary>
        /// <param name="domainObject">the search parameters</param>
        /// <returns>the matching Elements</returns>
        public List<Element> Search(WCFSearchParameter domainObject)
        {
            #region Get Objects
            // SearchObjects slot 0 carries the disabled flag; a missing array or entry throws.
            var wcfDisabled = (Boolean?)domainObject.SearchObjects[0];
            #endregion
            #region Get Ints
            // SearchInts needs twelve slots and SearchStrings six, in these orders. Slots 4 to 8
            // are match operators, paired in order with strings 0 to 4.
            var elementID = domainObject.SearchInts[0];
            var elementGroupID = domainObject.SearchInts[1];
            var equipmentProfile = domainObject.SearchInts[2];
            var xRFFormula = domainObject.SearchInts[3];
            var headerText = domainObject.SearchInts[4];
            var footerText = domainObject.SearchInts[5];
            var symElement = domainObject.SearchInts[6];
            var symMath = domainObject.SearchInts[7];
            var symMetric1 = domainObject.SearchInts[8];
            var _operator = domainObject.SearchInts[9];
            var symMetric2 = domainObject.SearchInts[10];
            var symMetric5 = domainObject.SearchInts[11];
            #endregion
            #region Get Strings
            var symXRF = domainObject.SearchStrings[0];
            var legalElementSymbol = domainObject.SearchStrings[1];
            var errorLimit = domainObject.SearchStrings[2];
            var alternateEPMethod = domainObject.SearchStrings[3];
            var elementCode = domainObject.SearchStrings[4];
            var digestCode = domainObject.SearchStrings[5];
            #endregion

            // Arguments are positional, so this order must match GetElementSearch exactly.
            // digestCode is passed without a match operator.
            var result = repository.GetElementSearch(
                        wcfDisabled,
                        elementID,
                        elementGroupID,
                        equipmentProfile,
                        xRFFormula,
                        SearchHelper.StringOp(headerText, symXRF),
                        SearchHelper.StringOp(footerText, legalElementSymbol),
                        SearchHelper.StringOp(symElement, errorLimit),
                        SearchHelper.StringOp(symMath, alternateEPMethod),
                        SearchHelper.StringOp(symMetric1, elementCode),
                        (short?)_operator,
                        symMetric2,
                        symMetric5,
                        digestCode
                        );

            return result;
        }
        #endregion

        #endregion
    }
}
