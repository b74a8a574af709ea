using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class performs lower order data operations for the entity EquationSetDetail.
    /// </summary>
    public class EquationSetDetailDataController : IDALDataController<EquationSetDetail>
    {

        /// <summary>
        /// The default EquationSetDetailRepository
        /// </summary>
        static EquationSetDetailRepository repository;
        /// <summary>
        /// Runs once per AppDomain, so all instances share this repository.
        /// </summary>
        static EquationSetDetailDataController()
        {
            // Same repository argument as the other controllers in this layer.
            repository = new EquationSetDetailRepository("Oblavan");
        }


		/// <summary>
		/// Gets a EquationSetDetail by EquationSetDetail id.
		/// </summary>
		/// <param name="id">The EquationSetDetail's id.</param>
		/// <exception cref="DataControllerException">
		/// Thrown when the EquationSetDetail is not loaded, based on the aforementioned conditions.
		/// </exception>
		/// <returns>
		/// Returns a EquationSetDetail based on a EquationSetDetail id.
		/// </returns>
		public EquationSetDetail GetOne(int iD)
		{
			// No id check here, so zero and negative ids reach the repository.
			return repository.GetEquationSetDetailByEquationSetDetailID(iD);
		}

		/// <summary>
		/// Gets many EquationSetDetails by a list of EquationSetDetail ids.
		/// </summary>
		/// <param name="id">The EquationSetDetail' ids.</param>
		/// <exception cref="DataControllerException">
		/// Thrown when the ids are not passed, based on the aforementioned conditions.
		/// </exception>
		/// <returns>
		/// Returns a List of EquationSetDetails based on a list of EquationSetDetail ids.
		/// </returns>
		public List<EquationSetDetail> GetMany(List<int> iD)
		{
			// Only null is rejected. An empty list returns an empty list.
			if (iD == null) { throw new Exception("You must supply an id for EquationSet.GetMany."); }

			List<EquationSetDetail> outEquationSetDetails = new List<EquationSetDetail>();

			// One lookup per id in input order. Duplicates are repeated.
			foreach (int id in iD)
			{
				outEquationSetDetails.Add(repository.GetEquationSetDetailByEquationSetDetailID(id));
			}
			return outEquationSetDetails;
		}

		/// <summary>
		/// Gets all EquationSetDetails.
		/// </summary>
		/// <returns>
		/// Returns a List of all EquationSetDetails.
		/// </returns>
		public List<EquationSetDetail> GetAll()
		{
			return repository.GetAllFromEquationSetDetail();
		}

		/// <summary>
		/// Inserts a EquationSetDetail.
		/// </summary>
		/// <param name="domainObject">The EquationSetDetail to be inserted.</param>
		public EquationSetDetail InsertOne(EquationSetDetail domainObject)
		{
			// The same instance is returned, so any values set during Add come back to the caller.
			repository.Add(domainObject);

			return domainObject;
		}

		/// <summary>
		/// Bulk inserts multiple EquationSetDetails.
		/// </summary>
		/// <param name="domainObject">The EquationSetDetails to be inserted.</param>
		public List<EquationSetDetail> InsertMany(List<EquationSetDetail> domainObject)
		{
			var outList = new List<EquationSetDetail>();

			// Each item is added on its own. A failure leaves the earlier ones added.
			foreach (var EquationSetDetail in domainObject)
			{
				repository.Add(EquationSetDetail);
				outList.Add(EquationSetDetail);
			}

			return outList;
		}

		/// <summary>
		/// Updates a EquationSetDetail.
		/// </summary>
		/// <param name="domainObject">The EquationSetDetail to be updated.</param>
		public void UpdateOne(EquationSetDetail domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// Bulk updates a EquationSetDetail.
		/// </summary>
		/// <param name="domainObject">The EquationSetDetail to be updated.</param>
		public void UpdateMany(List<EquationSetDetail> domainObject)
		{
			// Each item is saved on its own. A failure stops the loop after the earlier saves.
			foreach (var EquationSetDetail in domainObject)
			{
				repository.Save(EquationSetDetail);
			}
		}

		/// <summary>
		/// Deletes a EquationSetDetail.
		/// </summary>
		/// <param name="domainObject">The EquationSetDetail to be deleted.</param>
		public void DeleteOne(EquationSetDetail domainObject)
		{
			repository.Remove(domainObject.EquationSetDetailID);
		}

		/// <summary>
		/// Bulk detes multiple EquationSetDetails.
		/// </summary>
		/// <param name="domainObject">The EquationSetDetails to be deleted.</param>
		public void DeleteMany(List<EquationSetDetail> domainObject)
		{
			// Only the id is used for each delete, and they run one by one.
			foreach (var EquationSetDetail in domainObject)
			{
				repository.Remove(EquationSetDetail.EquationSetDetailID);
			}
		}

        /// <summary>
		/// Searches for a list of EquationSetDetails by EquationSetDetail parameter.
		/// </summary>
		/// <returns>
		/// Returns a List of EquationSetDetails that meet the search criteria.
		/// </returns>
        public List<EquationSetDetail> Search(WCFSearchParameter domainObject)
        {
            // SearchInts needs 7 entries and SearchStrings 4. Indexes 2 to 4 of SearchInts hold
            // the operators for the three text fields.
            int? equationSetID = domainObject.SearchInts[0];
            int? equationSetDetailID = domainObject.SearchInts[1];
            string equation = domainObject.SearchStrings[0];
            string equationShortName = domainObject.SearchStrings[1];
            string equationUnCertainty = domainObject.SearchStrings[2];
            // SearchObjects must be an object[] whose first entry is null or a boxed bool.
            bool? isobsolete = (bool?)domainObject.SearchObjects[0];
            int? createdby = domainObject.SearchInts[5];
            int? modifiedby = domainObject.SearchInts[6];
            string createddate = domainObject.SearchStrings[3];
            int? equationOp = domainObject.SearchInts[2];
            int? equationShortNameOp = domainObject.SearchInts[3];
            int? equationUnCertaintyOp = domainObject.SearchInts[4];

            // Each text field goes through StringOp with its own operator: equation with [2],
            // short name with [3], uncertainty with [4].
            return repository.GetEquationSetDetailSearch(equationSetID, equationSetDetailID,SearchHelper.StringOp(equationOp, equation),SearchHelper.StringOp(equationShortNameOp, equationShortName),SearchHelper.StringOp(equationUnCertaintyOp, equationUnCertainty),isobsolete,createdby,modifiedby,createddate);
        }

        /// <summary>
        /// Writes a single detail row that links an equation to a set, using the ids given.
        /// </summary>
        public void MapEquationToEquationSet(int equationSetDetailID, int equationSetID, string equation)
        {
            // This local repository hides the static field for the rest of the method.
            EquationSetDetailRepository repository = new EquationSetDetailRepository("Oblavan");
            EquationSetDetail EquationSetDetail = new EquationSetDetail();
            EquationSetDetail.EquationSetDetailID = equationSetDetailID;
            EquationSetDetail.EquationSetID = equationSetID;
            EquationSetDetail.Equation = equation;

            try
            {
                // Any exception from Add is caught here and not passed to the caller.
                repository.Add(EquationSetDetail);
            }
            catch (Exception)
            {
                
            }
            
        }//end method

        /// <summary>
        /// Removes by the detail id and the set id together, unlike DeleteOne, which uses the
        /// detail id alone.
        /// </summary>
        public void RemoveEquationToEquationSet(int equationSetDetailID, int equationSetID)
        {
            // This local repository hides the static field inside the method.
            EquationSetDetailRepository repository = new EquationSetDetailRepository("Oblavan");
            repository.Remove(equationSetDetailID, equationSetID);
        }//end method
    }//end class
}//end namespace
