using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class performs lower order data operations for the entity StandardCRMDefault.
    /// </summary>
    public class StandardCRMDefaultDataController : IDALDataController<StandardCRMDefault>
    {

        /// <summary>
        /// The default StandardCRMDefaultRepository
        /// </summary>
        static StandardCRMDefaultRepository repository;
        /// <summary>
        /// Runs once per AppDomain before first use, so every instance of this controller shares
        /// the single repository created here.
        /// </summary>
        static StandardCRMDefaultDataController()
        {
            // All controllers in this layer build their repository with the same argument, so they
            // share one configuration.
            repository = new StandardCRMDefaultRepository("Oblavan");
        }


        /// <summary>
        /// Gets a list of StandardCRMDefaults by element and standard.
        /// </summary>        
        public List<StandardCRMDefault> StandardCRMDefaultByElementbyStandardID(string elements, string standardIDs)
        {
            // Both arguments go straight to the repository without checks, so their format is
            // whatever the repository expects.
            return repository.StandardCRMDefaultByElementbyStandardID(elements, standardIDs);
        }

		/// <summary>
		/// Gets a StandardCRMDefault by StandardCRMDefault id.
		/// </summary>
		/// <param name="id">The StandardCRMDefault's id.</param>
		/// <exception cref="DataControllerException">
		/// Thrown when the StandardCRMDefault is not loaded, based on the aforementioned conditions.
		/// </exception>
		/// <returns>
		/// Returns a StandardCRMDefault based on a StandardCRMDefault id.
		/// </returns>
		public StandardCRMDefault GetOne(int iD)
		{
			// Zero is rejected as "no id supplied"; negative ids are not checked here and are
			// passed on to the repository.
			if (iD == 0) { throw new Exception("You must supply an id for StandardCRMDefault.GetOne."); }

			// The repository decides what a missing row returns; this method adds no check of its
			// own.
			return repository.GetStandardCRMDefaultByStandardCRMDefaultID(iD);
		}

		/// <summary>
		/// Gets many StandardCRMDefaults by a list of StandardCRMDefault ids.
		/// </summary>
		/// <param name="id">The StandardCRMDefault' ids.</param>
		/// <exception cref="DataControllerException">
		/// Thrown when the ids are not passed, based on the aforementioned conditions.
		/// </exception>
		/// <returns>
		/// Returns a List of StandardCRMDefaults based on a list of StandardCRMDefault ids.
		/// </returns>
		public List<StandardCRMDefault> GetMany(List<int> iD)
		{
			// Only a null list is rejected. An empty list is allowed and gives an empty result
			// without touching the repository.
			if (iD == null) { throw new Exception("You must supply an id for StandardCRMDefault.GetMany."); }

			List<StandardCRMDefault> outStandardCRMDefaults = new List<StandardCRMDefault>();

			// One repository call per id, in list order. Duplicate ids give duplicate entries, and
			// the result lines up one-to-one with the input.
			foreach (int id in iD)
			{
				outStandardCRMDefaults.Add(repository.GetStandardCRMDefaultByStandardCRMDefaultID(id));
			}
			return outStandardCRMDefaults;
		}

		/// <summary>
		/// The FieldName enum value is passed as its name text, so renaming an enum member changes
		/// what reaches the repository.
		/// </summary>
		public List<StandardCRMDefault> GetManyByIDs(string strXMLIDs, StandardCRMDefaultGetMany FieldName)
		{
			// Validation rules. These are coded manually, as opposed to automated, to allow for app specific details.
			if (string.IsNullOrEmpty(strXMLIDs)) { throw new Exception("You must supply an XML containing job ids for SpecDataController.GetManyByIDS."); }
			// An empty or null XML string is rejected above; any other content is passed on
			// unparsed.
			return repository.GetManyStandardCRMDefaultByIDs(strXMLIDs, FieldName.ToString());
		}


		/// <summary>
		/// Gets all StandardCRMDefaults.
		/// </summary>
		/// <returns>
		/// Returns a List of all StandardCRMDefaults.
		/// </returns>
		public List<StandardCRMDefault> GetAll()
		{
			return repository.GetAllFromStandardCRMDefault();
		}

		/// <summary>
		/// Inserts a StandardCRMDefault.
		/// </summary>
		/// <param name="domainObject">The StandardCRMDefault to be inserted.</param>
		public StandardCRMDefault InsertOne(StandardCRMDefault domainObject)
		{
			// The same object is returned, so any values the repository sets on it during Add are
			// visible to the caller.
			repository.Add(domainObject);

			return domainObject;
		}

		/// <summary>
		/// Bulk inserts multiple StandardCRMDefaults.
		/// </summary>
		/// <param name="domainObject">The StandardCRMDefaults to be inserted.</param>
		public List<StandardCRMDefault> InsertMany(List<StandardCRMDefault> domainObject)
		{
			var outList = new List<StandardCRMDefault>();

			// Items are added one at a time with no transaction here. If one Add throws, the
			// earlier items stay added and the list built so far is dropped.
			foreach (var StandardCRMDefault in domainObject)
			{
				repository.Add(StandardCRMDefault);
				// The output list holds the same object references as the input, in the same
				// order.
				outList.Add(StandardCRMDefault);
			}

			return outList;
		}

		/// <summary>
		/// Updates a StandardCRMDefault.
		/// </summary>
		/// <param name="domainObject">The StandardCRMDefault to be updated.</param>
		public void UpdateOne(StandardCRMDefault domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// Bulk updates a StandardCRMDefault.
		/// </summary>
		/// <param name="domainObject">The StandardCRMDefault to be updated.</param>
		public void UpdateMany(List<StandardCRMDefault> domainObject)
		{
			// Each item is saved separately. An exception stops the loop and leaves the earlier
			// saves in place.
			foreach (var StandardCRMDefault in domainObject)
			{
				repository.Save(StandardCRMDefault);
			}
		}

		/// <summary>
		/// Deletes a StandardCRMDefault.
		/// </summary>
		/// <param name="domainObject">The StandardCRMDefault to be deleted.</param>
		public void DeleteOne(StandardCRMDefault domainObject)
		{
			// Only the id is used for the delete, so the other fields of the object play no part.
			repository.Remove(domainObject.StandardCRMDefaultID);
		}

		/// <summary>
		/// Bulk detes multiple StandardCRMDefaults.
		/// </summary>
		/// <param name="domainObject">The StandardCRMDefaults to be deleted.</param>
		public void DeleteMany(List<StandardCRMDefault> domainObject)
		{
			// Deletes run one by one. A failure part way leaves the earlier deletes done.
			foreach (var StandardCRMDefault in domainObject)
			{
				repository.Remove(StandardCRMDefault.StandardCRMDefaultID);
			}
		}

        /// <summary>
		/// Searches for a list of StandardCRMDefaults by StandardCRMDefault parameter.
		/// </summary>
		/// <returns>
		/// Returns a List of StandardCRMDefaults that meet the search criteria.
		/// </returns>
        public List<StandardCRMDefault> Search(WCFSearchParameter domainObject)
        {
            // Search bundle layout: SearchInts needs at least 5 entries and SearchStrings at least
            // 3. Shorter arrays throw when indexed.
            int? mSStandardID = domainObject.SearchInts[0];
            int? standardID = domainObject.SearchInts[1];
            int? elementID = domainObject.SearchInts[2];
            int? materialID = domainObject.SearchInts[3];
            int? zone = domainObject.SearchInts[4];
            string elementRange = domainObject.SearchStrings[0];
            string rsd = domainObject.SearchStrings[1];
            string certValueOp = domainObject.SearchStrings[2];

            // Two StringOp calls each combine an int from SearchInts with a string from
            // SearchStrings. Moving any index above changes which values are combined.
            return repository.GetStandardCRMDefaultSearch(mSStandardID, SearchHelper.StringOp(standardID, elementRange), SearchHelper.StringOp(elementID, rsd), materialID, zone, certValueOp);
        }
    }//end class
}//end namespace
