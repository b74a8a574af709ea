using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller for standard items, sharing one static repository across all instances.
    /// </summary>
    public class StandardItemDataController : IDALDataController<StandardItem>
    {
        #region " Initialize Repository "

        /// <summary>
        /// Static, so every instance of this controller shares this one repository object.
        /// </summary>
        private static StandardItemRepository repository = new StandardItemRepository("Oblavan");

        #endregion

        #region " GetOne "

        /// <summary>
        /// <para>Name: GetOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get one StandardItem</para> 
        /// </summary>
        /// <param name="iD">Type: Int32</param>
        /// <returns>Type: StandardItem</returns>
        public StandardItem GetOne(Int32 iD)
        {
            return repository.GetStandardItemByStandardItemID(iD);
        }
        /// <summary>
        /// Despite its name, this looks up by standard item id, exactly as GetOne does.
        /// </summary>
        public StandardItem GetStandardItemByStandradID(Int32 iD)
        {
            return repository.GetStandardItemByStandardItemID(iD);
        }

        /// <summary>
        /// <para>Name: GetManyStandardItemByStandradID</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get many StandardItem</para> 
        /// </summary>
        /// <param name="iD">Type: Int32</param>
        /// <returns>Type: List<StandardItem></returns>
        public List<StandardItem> GetManyStandardItemByStandradID(List<Int32> iD)
        {
            // Only a null list is rejected; the whole list goes to the repository in one call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for StandardItem.GetManyStandardItemByStandradID.");
            }

            return repository.GetStandardItemByStandradID(iD);
        }

        #endregion

        #region " GetMany "

        /// <summary>
        /// <para>Name: GetMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get many StandardItem</para> 
        /// </summary>
        /// <param name="iD">Type: Int32</param>
        /// <returns>Type: List<StandardItem></returns>
        public List<StandardItem> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for StandardItem.GetMany.");
            }

            List<StandardItem> returnItems = new List<StandardItem>();
            // One lookup per id, in input order; duplicates are kept.
            foreach (int item in iD)
            {
                returnItems.Add(repository.GetStandardItemByStandardItemID(item));
            }

            return returnItems;
        }

        #endregion

        #region " GetAll "

        /// <summary>
        /// <para>Name: GetAll</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get all StandardItem</para> 
        /// </summary>
        /// <returns>Type: List<StandardItem></returns>
        public List<StandardItem> GetAll()
        {
            return repository.GetAllFromStandardItem();
        }

        #endregion

        #region " GetStandardItemByJobID "

        /// <summary>
        /// <para>Name: GetStandardItemByJobID</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get all Standard Items from a job</para> 
        /// </summary>
        /// <returns>Type: List<StandardItem></returns>
        public List<StandardItem> GetStandardItemByJobID(Int64 jobID)
        {
            return repository.GetStandardItemByJobID(jobID);
        }

        #endregion

        #region " GetAllFromStandardItemByElementbyDigestByStandardID "

        /// <summary>
        /// <para>Name: GetAllFromStandardItemByElementbyDigestByStandardID</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get all Standard Items for given elements, digest codes and standards</para> 
        /// </summary>
        /// <returns>Type: List<StandardItem></returns>
        public List<StandardItem> GetAllFromStandardItemByElementbyDigestByStandardID(string elements, string digestcodes, string standardIDs)
        {
            // All three filter strings go to the repository unchanged; their format is whatever it
            // expects.
            return repository.GetAllFromStandardItemByElementbyDigestByStandardID(elements, digestcodes, standardIDs);
        }

        #endregion

        #region " InsertOne "
        
        /// <summary>
        /// <para>Name: InsertOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to insert a StandardItem</para> 
        /// </summary>
        /// <param name="domainObject">Type: StandardItem</param>
        /// <returns>Type: StandardItem</returns>
        public StandardItem InsertOne(StandardItem domainObject)
        { 
             // Returns the same instance, so changes made to it during Add are visible to the
             // caller.
             repository.Add(domainObject);
             return domainObject;
         }

        #endregion
        #region " InsertMany "
        
        /// <summary>
        /// <para>Name: InsertMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to insert many StandardItem</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<StandardItem></param>
        /// <returns>Type: List<StandardItem></returns>
        public List<StandardItem> InsertMany(List<StandardItem> domainObject)
        { 
             List<StandardItem> returnItems = new List<StandardItem>();
            // Separate Add calls mean a failure leaves the earlier items inserted.
            foreach (StandardItem o in domainObject)
            {
                repository.Add(o);
                returnItems.Add(o);
            }

             return returnItems;
        }

        #endregion

        #region " UpdateOne "
        
        /// <summary>
        /// <para>Name: UpdateOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to update a StandardItem</para> 
        /// </summary>
        /// <param name="domainObject">Type: StandardItem</param>
        public void UpdateOne(StandardItem domainObject)
        {
            repository.Save(domainObject);
         }

        #endregion
        #region " UpdateMany "
        
        /// <summary>
        /// <para>Name: UpdateMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to update many StandardItem</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<StandardItem></param>
        public void UpdateMany(List<StandardItem> domainObject)
        {
             // Saves run one at a time; an exception stops the rest.
             foreach (StandardItem o in domainObject)
            {
                repository.Save(o);
            }

         }

        #endregion

        #region " DeleteOne "
        
        /// <summary>
        /// <para>Name: DeleteOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to delete a StandardItem</para> 
        /// </summary>
        /// <param name="domainObject">Type: StandardItem</param>
        public void DeleteOne(StandardItem domainObject)
        {
            // Only StandardItemID is used for the delete.
            repository.Remove(domainObject.StandardItemID);
         }

        #endregion

        #region " DeleteMany "
        
        /// <summary>
        /// <para>Name: DeleteMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to delete many StandardItem</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<StandardItem></param>
        public void DeleteMany(List<StandardItem> domainObject)
        {
             // Each Remove is separate; a failure leaves the earlier deletions done.
             foreach (StandardItem o in domainObject)
            {
                repository.Remove(o.StandardItemID);
            }

         }
        #endregion

        /// <summary>
        /// Reads filters by fixed index from SearchInts and SearchStrings, so the client must keep
        /// the same order. Short arrays throw.
        /// </summary>
        public List<StandardItem> Search(WCFSearchParameter domainObject)
        {
            int? activeOp = domainObject.SearchInts[0];
            int? schemeIDOp = domainObject.SearchInts[1];
            int? locationIDOp = domainObject.SearchInts[2];
            int? standardIDOp = domainObject.SearchInts[3];
            int? digestCodeOp = domainObject.SearchInts[4];
            int? elementIDOP = domainObject.SearchInts[5];
            int? createdByOp = domainObject.SearchInts[6];
            int? createdOnOp = domainObject.SearchInts[7];
            int? lastUpdatedByOp = domainObject.SearchInts[8];
            string createdBy = domainObject.SearchStrings[0];
            string digestCode = domainObject.SearchStrings[1];
            string lastUpdatedBy = domainObject.SearchStrings[2];
            string uncertainty = domainObject.SearchStrings[3];

            // Positional call. Each StringOp pairs an operator with the string in the next slot
            // (digestCode, lastUpdatedBy, uncertainty), which does not match the variable names,
            // so change the indices and the client together.
            return repository.GetStandardItemSearch(schemeIDOp, locationIDOp, activeOp, standardIDOp, digestCodeOp, createdBy, elementIDOP, SearchHelper.StringOp(createdByOp, digestCode), SearchHelper.StringOp(createdOnOp, lastUpdatedBy), SearchHelper.StringOp(lastUpdatedByOp, uncertainty));
        }
    }
}
