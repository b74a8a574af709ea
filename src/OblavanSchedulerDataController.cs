using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// OblavanScheduler data controller logic.
    /// </summary>
    public class OblavanSchedulerDataController : IDALDataController<OblavanScheduler>
    {
        #region Private Variables
        /// <summary>
        /// Shared by all instances and created once by the static constructor.
        /// </summary>
        private static OblavanSchedulerRepository repository;
        #endregion
        #region Constructors

        static OblavanSchedulerDataController()
        {
            repository = new OblavanSchedulerRepository("Oblavan");
        }
        #endregion
        #region GetQueries
        /// <summary>
        /// GetOblavanScheduler by id
        /// </summary>
        /// <param name="iD">id of OblavanScheduler to retrieve (OblavanScheduler_PKID)</param>
        /// <returns>OblavanScheduler</returns>
        public OblavanScheduler GetOne(int iD)
        {
            // Returns whatever the repository gives for an unknown id, with no not-found check
            // here.
            return repository.GetOblavanSchedulerByOblavanSchedulerID(iD);
        }

        /// <summary>
        /// Get many OblavanScheduler
        /// </summary>
        /// <param name="iD">id of OblavanScheduler to retrieve (OblavanScheduler_PKID)</param>
        public List<OblavanScheduler> GetMany(List<int> iD)
        {
            // A null list throws. An empty list gives an empty result. Order and duplicates follow
            // the input.
            if (iD == null)
                throw new Exception("You must supply an id for OblavanScheduler.GetMany.");
            List<OblavanScheduler> returnList = new List<OblavanScheduler>();
            foreach (int id in iD)
            {
                returnList.Add(repository.GetOblavanSchedulerByOblavanSchedulerID(id));
            }
            return returnList;
        }

        /// <summary>
        /// Get all for OblavanScheduler.
        /// </summary>        
        public List<OblavanScheduler> GetAll()
        {
            return repository.GetAllFromOblavanScheduler();
        }

        /// <summary>
        /// Insert for OblavanScheduler.
        /// </summary>        
        public OblavanScheduler InsertOne(OblavanScheduler domainObject)
        {
            // Returns the same instance so repository-set values, such as a new key, reach the
            // caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Insert many for OblavanScheduler.
        /// </summary>
        /// <param name="domainObject">List of OblavanScheduler to insert</param>
        public List<OblavanScheduler> InsertMany(List<OblavanScheduler> domainObject)
        {
            List<OblavanScheduler> returnList = new List<OblavanScheduler>();
            // Added one at a time without a transaction here, so a failure partway keeps earlier
            // inserts.
            foreach (OblavanScheduler t in domainObject)
            {
                repository.Add(t);
                returnList.Add(t);
            }
            return returnList;
        }

        /// <summary>
        /// Update OblavanScheduler by instance.
        /// </summary>
        /// <param name="domainObject">OblavanScheduler to update</param>
        public void UpdateOne(OblavanScheduler domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update OblavanScheduler by instance.
        /// </summary>
        /// <param name="domainObject">OblavanScheduler to update</param>
        public void UpdateMany(List<OblavanScheduler> domainObject)
        {
            // Sequential saves; an exception leaves earlier items saved.
            foreach (OblavanScheduler d in domainObject)
            {
                repository.Save(d);
            }
        }


        /// <summary>
        /// Delete OblavanScheduler by instance.
        /// </summary>
        /// <param name="domainObject">OblavanScheduler to delete</param>
        public void DeleteOne(OblavanScheduler domainObject)
        {
            repository.Remove(domainObject.OblavanSchedulerID);
        }

        /// <summary>
        /// Delete OblavanScheduler by list of OblavanScheduler
        /// </summary>
        /// <param name="domainObject">OblavanScheduler to delete</param>
        public void DeleteMany(List<OblavanScheduler> domainObject)
        {
            foreach (OblavanScheduler d in domainObject)
            {
                repository.Remove(d.OblavanSchedulerID);
            }
        }

        /// <summary>
        /// Position contract: SearchObjects[0] holds a bool or null, SearchInts holds at least 7
        /// entries and SearchStrings at least 4. SearchObjects must be an object[]; the casts throw
        /// otherwise.
        /// </summary>
        public List<OblavanScheduler> Search(WCFSearchParameter domainObject)
        {
            // The unboxing cast accepts null, giving "no Active filter", but throws for a boxed
            // value that is not a bool.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? oblavanSchedulerID_INT = domainObject.SearchInts[0];
            int? taskID_INT = domainObject.SearchInts[1];
            int? commentsOperator_INT = domainObject.SearchInts[2];
            int? createdByOperator_INT = domainObject.SearchInts[3];
            int? lastUpdatedByOperator_INT = domainObject.SearchInts[4];
            int? frequency_INT = domainObject.SearchInts[5];
            int? shiftType_INT = domainObject.SearchInts[6];
            string comments_VARCHAR = domainObject.SearchStrings[0];
            string createdBy_VARCHAR = domainObject.SearchStrings[1];
            string lastUpdatedBy_VARCHAR = domainObject.SearchStrings[2];
            string type_VARCHAR = domainObject.SearchStrings[3];
            return repository.GetOblavanSchedulerSearch
                (
                Active,
                oblavanSchedulerID_INT,
                taskID_INT,
                SearchHelper.StringOp(commentsOperator_INT, comments_VARCHAR),
                SearchHelper.StringOp(createdByOperator_INT, createdBy_VARCHAR),
                SearchHelper.StringOp(lastUpdatedByOperator_INT, lastUpdatedBy_VARCHAR),
                frequency_INT,
                shiftType_INT,
                type_VARCHAR
                );
        }

        /// <summary>
        /// Gets Oblavan Schedules, limited to active ones when requested.
        /// </summary>
        /// <param name="active">true to return only active schedules</param>
        /// <returns>List of OblavanScheduler</returns>
        public List<OblavanScheduler> GetOblavanSchedules(bool active)
        {
            // Builds a search with every filter null except, optionally, Active.
            WCFSearchParameter Parameter = new WCFSearchParameter();
            // The sizes match the highest indexes Search reads: SearchInts[6] and
            // SearchStrings[3]. Shrinking them makes Search throw.
            Parameter.SearchInts = new int?[7];
            Parameter.SearchStrings = new string[4];
            // Needed even when inactive, because Search always reads SearchObjects[0]. Left null,
            // it means no Active filter.
            Parameter.SearchObjects = new object[1];
            // Passing false does not select inactive schedules. It leaves the filter null, so all
            // schedules, active or not, are returned.
            if (active)
            {
                Parameter.SearchObjects = new object[1] { active };
            }
            return this.Search(Parameter);
        }

        #endregion
    }
}
