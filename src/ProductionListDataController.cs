using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class performs lower order data operations for the entity ProductionList.
    /// </summary>
    public class ProductionListDataController : IDALDataController<ProductionList>
    {

        /// <summary>
        /// The default ProductionListRepository
        /// </summary>
        static ProductionListRepository repository;
        /// <summary>
        /// Runs once per AppDomain, so all instances share this repository.
        /// </summary>
        static ProductionListDataController()
        {
            // Same repository argument as the other controllers in this layer.
            repository = new ProductionListRepository("Oblavan");
        }


        /// <summary>
        /// Gets a list of ProductionLists.
        /// </summary>        
        public List<ProductionList> GetProductionList(int locationID, short? divisionID = null)
        {
            // With both overloads present, a call with only a location id and division id binds to
            // this shorter one.
            return repository.GetProductionList(locationID, divisionID);
        }

        /// <summary>
        /// Gets a list of ProductionLists.
        /// </summary>        
        public List<ProductionList> GetProductionList(int locationID, short? divisionID = null, string jobName = null, string clientIDs = null, string productionIDs = null, string gradeIDs = null, string jobStatus = null, string labSection = null, bool isTargetDate = false, DateTime? targetDateFrom = null, DateTime? targetDateTo = null, string clientSampleNo = null, DateTime? jobReceivedDateFrom = null, DateTime? jobReceivedDateTo = null, string sortBy = null, string jobTypeIds = null)
        {
            // Sixteen order-sensitive arguments, many of them nullable strings or dates next to
            // each other, so a swap compiles without error. isTargetDate defaults to false.
            return repository.GetProductionList(locationID, divisionID, jobName, clientIDs, productionIDs, gradeIDs, jobStatus, labSection, isTargetDate, targetDateFrom, targetDateTo, clientSampleNo, jobReceivedDateFrom, jobReceivedDateTo, sortBy, jobTypeIds);
        }		

		/// <summary>
		/// Gets all ProductionLists.
		/// </summary>
		/// <returns>
		/// Returns a List of all ProductionLists.
		/// </returns>
		public List<ProductionList> GetAll()
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Gets a ProductionList by ProductionList id.
		/// </summary>
		/// <param name="id">The ProductionList's id.</param>
		/// <returns>
		/// Returns a ProductionList based on a ProductionList id.
		/// </returns>
		public ProductionList GetOne(int iD)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets many ProductionLists by a list of ProductionList ids.
		/// </summary>
		/// <param name="id">The ProductionList' ids.</param>
		/// <returns>
		/// Returns a List of ProductionLists based on a list of ProductionList ids.
		/// </returns>
		public List<ProductionList> GetMany(List<int> iD)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Inserts a ProductionList.
		/// </summary>
		/// <param name="domainObject">The ProductionList to be inserted.</param>
		public ProductionList InsertOne(ProductionList domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk inserts multiple ProductionLists.
		/// </summary>
		/// <param name="domainObject">The ProductionLists to be inserted.</param>
		public List<ProductionList> InsertMany(List<ProductionList> domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Updates a ProductionList.
		/// </summary>
		/// <param name="domainObject">The ProductionList to be updated.</param>
		public void UpdateOne(ProductionList domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk updates a ProductionList.
		/// </summary>
		/// <param name="domainObject">The ProductionList to be updated.</param>
		public void UpdateMany(List<ProductionList> domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Deletes a ProductionList.
		/// </summary>
		/// <param name="domainObject">The ProductionList to be deleted.</param>
		public void DeleteOne(ProductionList domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk detes multiple ProductionLists.
		/// </summary>
		/// <param name="domainObject">The ProductionLists to be deleted.</param>
		public void DeleteMany(List<ProductionList> domainObject)
		{
			throw new NotImplementedException();
		}

        /// <summary>
        /// The FieldName enum value is sent as its name text, so renaming a member changes the
        /// query input.
        /// </summary>
        public List<ProductionList> GetManyByIDS(string strXMLjobID, ProductionListGetMany FieldName)
        {
            // Validation rules. These are coded manually, as opposed to automated, to allow for app specific details.
            if (string.IsNullOrEmpty(strXMLjobID)) { throw new Exception("You must supply an XML containing job ids for ProductionList.GetManyByIDS."); }
            // A null or empty XML string is rejected above; any other content goes to the
            // repository unparsed.
            return repository.GetManyProductionListByJobIDs(strXMLjobID, FieldName.ToString());
        }
    }//end class
}//end namespace
