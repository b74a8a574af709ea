using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Mill data controller logic.
    /// </summary>
    public class MillDataController : IDALDataController<Mill>
    {
        #region Private Variables
        /// <summary>
        /// Shared by all instances and set once in the static constructor.
        /// </summary>
        private static MillRepository repository;
        #endregion
        #region Constructors

        static MillDataController()
        {
            repository = new MillRepository("Oblavan");
        }
        #endregion
        #region GetQueries
        /// <summary>
        /// GetMill by id
        /// </summary>
        /// <param name="iD">id of Mill to retrieve (MillID)</param>
        /// <returns>Mill</returns>
        public Mill GetOne(int iD)
        {
            // Returns whatever the repository gives for an unknown id, with no not-found check
            // here.
            return repository.GetMillByMillID(iD);
        }
        /// <summary>
        /// GetMill by id
        /// </summary>
        /// <param name="jobID">id of Mill to retrieve (MillID)</param>
        /// <returns>Mill</returns>
        public Mill GetMillsByMillsID(int jobID)
        {
            return repository.GetMillByMillID(jobID);
        }

        /// <summary>
        /// Retrieve a list of Mills by Job's natural id
        /// </summary>
        /// <param name="jobID">List for parent Job</param>
        /// <returns>List of Mills</returns>
        public List<Mill> GetMillByJobID(long jobID)
        {
            return repository.GetMillByJobID(jobID);
        }

        /// <summary>
        /// Get many Mill
        /// </summary>
        /// <param name="iD">id of Mill to retrieve (MillID)</param>
        public List<Mill> GetMany(List<int> iD)
        {
            // A null list throws. An empty list returns an empty list. Result order and duplicates
            // follow the input.
            if (iD == null)
                throw new Exception("You must supply an id for Mills.GetMany.");
            List<Mill> returnList = new List<Mill>();
            foreach (int id in iD)
            {
                returnList.Add(repository.GetMillByMillID(id));
            }
            return returnList;
        }

        /// <summary>
        /// Get all for Mill.
        /// </summary>        
        public List<Mill> GetAll()
        {
            return repository.GetAllFromMill();
        }

        /// <summary>
        /// Insert for Mill.
        /// </summary>        
        public Mill InsertOne(Mill domainObject)
        {
            // Returns the same instance so values the repository sets on it are visible to the
            // caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Insert many for Mill.
        /// </summary>
        /// <param name="domainObject">List of Mill to insert</param>
        public List<Mill> InsertMany(List<Mill> domainObject)
        {
            List<Mill> returnList = new List<Mill>();
            // Inserted one by one without a transaction here, so a mid-list failure keeps earlier
            // rows.
            foreach (Mill t in domainObject)
            {
                repository.Add(t);
                returnList.Add(t);
            }
            return returnList;
        }
        /// <summary>
        /// Update Mill by instance.
        /// </summary>
        /// <param name="domainObject">Mill to update</param>
        public void UpdateOne(Mill domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update Mill by instance.
        /// </summary>
        /// <param name="domainObject">Mill to update</param>
        public void UpdateMany(List<Mill> domainObject)
        {
            // Sequential saves; an exception stops the loop with earlier saves already applied.
            foreach (Mill d in domainObject)
            {
                repository.Save(d);
            }
        }


        /// <summary>
        /// Delete Mill by instance.
        /// </summary>
        /// <param name="domainObject">Mill to delete</param>
        public void DeleteOne(Mill domainObject)
        {
            repository.Remove(domainObject.MillID);
        }

        /// <summary>
        /// Delete Mill by list of Mill
        /// </summary>
        /// <param name="domainObject">Mill to delete</param>
        public void DeleteMany(List<Mill> domainObject)
        {
            foreach (Mill d in domainObject)
            {
                repository.Remove(d.MillID);
            }
        }
        /// <summary>
        /// Runs a stored procedure through the generic SQL controller rather than this repository.
        /// </summary>
        public void DeleteJobPreparationByJobID(long iJobID)
        {
            // Zero and negative ids are ignored silently, so no call is made for an unset job id.
            if (iJobID <= 0) return;

            var searchObject = new WCFSearchParameter();
            // Position 2 of SearchObjects carries the command text; positions 0 and 1 are left
            // null. Because iJobID is a long, only an optional minus sign and digits can enter the
            // text, and the guard above already excludes negatives.
            searchObject.SearchObjects = new object[3] { null, null, "exec DeleteJobPreparationByJobID @jobID = " + iJobID };

            var sqlController = new ILSqlDataController();
            // The result of the generic search is discarded; only the side effect of the procedure
            // matters.
            sqlController.GenericSearch(searchObject);
        }
        /// <summary>
        /// Filters come from fixed positions: SearchInts[0..4] and SearchStrings[0]. A shorter
        /// array throws, and null entries mean "no filter" for the repository.
        /// </summary>
        public List<Mill> Search(WCFSearchParameter domainObject)
        {
            int? millID_INT = domainObject.SearchInts[0];
            int? sampleRequestOrderPackID_INT = domainObject.SearchInts[1];
            int? mill_INT = domainObject.SearchInts[2];
            int? jobID_INT = domainObject.SearchInts[3];
            int? actualQuantity_INT = domainObject.SearchInts[4];
            string createdBy_VARCHAR = domainObject.SearchStrings[0];
            return repository.GetMillSearch
                (
                millID_INT,
                sampleRequestOrderPackID_INT,
                mill_INT,
                jobID_INT,
                actualQuantity_INT,

                createdBy_VARCHAR
                );
        }
        #endregion
    }
}
