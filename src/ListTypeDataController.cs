namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    /// <summary>
    /// Handles the transfer of ListType objects to and from the 
    /// underlying ListTypeRepository.
    /// </summary>
public class ListTypeDataController : IDALDataController<ListType>
{
        /// <summary>
        /// A single repository is shared by every controller instance and request.
        /// </summary>
        private static ListTypeRepository repository;

        /// <summary>
        /// Runs once per application domain; a failure here makes the type unusable from then on.
        /// </summary>
        static ListTypeDataController()
        {
           repository = new ListTypeRepository("Oblavan");
        }

		/// <summary>
        /// Gets a particular ListType object from the underlying database. 
        /// Utilises the embedded SQL query in the ListTypeRepository.
        /// </summary>
        /// <returns>A filled ListType object</returns>
        public ListType GetOne(int ID)
        {
            // The repository result is returned unchanged.
            return repository.GetListTypeByListTypeID(ID);
        }

        /// <summary>
        /// gets many ListType objects based on the list of 
        /// ListTypeIDs
        /// </summary>
        public List<ListType> GetMany(List<int> ID)
        {
            // Null throws; an empty list gives an empty result.
            if (ID == null)
            {
                throw new Exception("You must supply an id for ListType.GetMany.");
            }
            List<ListType> entities = new List<ListType>();
            // Results keep the input order, with duplicates repeated.
            foreach (int d in ID)
            {
                entities.Add(repository.GetListTypeByListTypeID(d));
            }
            return entities;
        }
        
        /// <summary>
        /// Gets all ListType objects from the underlying database. 
        /// Utilises the embedded SQL query in the ListTypeRepository.
        /// </summary>
        /// <returns>A list of filled ListType objects</returns>
        public List<ListType> GetAll()
        {
            return repository.GetAllFromListType();
        }

        /// <summary>
        /// Inserts a ListType, returning the domain object 
        /// updated with its new system assigned id.
        /// </summary>
        /// <param name="domainObject">The object that should be inserted to the database</param>
        /// <returns>The same object, with its new ID assigned</returns>
        public ListType InsertOne(ListType domainObject)
        {
            // The caller's object comes back, with any ID that Add assigned to it.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts many domain objects without retrieving any system assigned id
        /// </summary>
        /// <param name="domainObject">The list of objects to insert</param>
        /// <returns>The list of objects, with their identities filled in.</returns>
        public List<ListType> InsertMany(List<ListType> domainObject)
        {
            List<ListType> ls = new List<ListType>();
            // If an insert fails, the earlier ones are already stored.
            foreach (ListType en in domainObject)
            {
                repository.Add(en);
                ls.Add(en);
            }
            return ls;
        }

        /// <summary>
        /// Updates a particular ListType object
        /// </summary>
        public void UpdateOne(ListType domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many ListType objects
        /// </summary>
        public void UpdateMany(List<ListType> domainObject)
        {
            // Saves are not grouped, so a failure leaves a partial update.
            foreach (ListType en in domainObject)
            {
                repository.Save(en);
            }
        }

        /// <summary>
        /// Deletes a particular ListType object based on ID
        /// </summary>
        public void DeleteOne(ListType domainObject)
        {
            // Only ListTypeID is used for the delete.
            repository.Remove(domainObject.ListTypeID);
        }

        /// <summary>
        /// Deletes many ListType objects by their id's
        /// </summary>
        public void DeleteMany(List<ListType> domainObject)
        {
            // Earlier deletions are kept if a later one throws.
            foreach (ListType d in domainObject)
            {
                repository.Remove(d.ListTypeID);
            }
        }
        
        /// <summary>
        /// Simply searches a text field and returns the results as a list of ListType
        /// </summary>
        public List<ListType> Search(WCFSearchParameter domainObject)
		{
            // Needs at least 7 SearchInts and 2 SearchStrings. Here SearchInts[2] is the operator
            // for SearchStrings[0]. SearchInts[3] is cast to short? without an overflow check, and
            // SearchInts[6] comes after SearchStrings[1] in the argument list.
            return repository.GetListTypeSearch
                (domainObject.SearchInts[0], domainObject.SearchInts[1]
				, SearchHelper.StringOp(domainObject.SearchInts[2], 
                domainObject.SearchStrings[0]), (short?)domainObject.SearchInts[3], domainObject.SearchInts[4]
				, domainObject.SearchInts[5], domainObject.SearchStrings[1], domainObject.SearchInts[6]);
        }
}
}
