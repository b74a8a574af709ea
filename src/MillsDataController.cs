using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Besides the standard methods, it can remove job preparation data for a job through
    /// ILSqlDataController.
    /// </summary>
    public class MillsDataController : IDALDataController<Mills>
    {
        private static MillsRepository repository;

        /// <summary>
        /// Static controller constructor.
        /// </summary>
        static MillsDataController()
        {
            // Create repository for the connection string provided
            repository = new MillsRepository("Oblavan");
        }




        /// <summary>
        /// Get one object from database using a specific primary key.
        /// </summary>
        public Mills GetOne(int iD)
        {
            return repository.GetMillsByMillsID(iD);
        }
        /// <summary>
        /// The parameter is named jobID, but it is passed as the mills id to the same lookup GetOne
        /// uses.
        /// </summary>
        public Mills GetMillsByMillsID(int jobID)
        {
            return repository.GetMillsByMillsID(jobID);
        }

        /// <summary>
        /// Get many objects from database using specific primary keys.
        /// </summary>
        public List<Mills> GetMany(List<int> iD)
        {
            List<Mills> results = new List<Mills>();

            // Null throws; an empty list returns empty.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Mills.GetMany.");
            }

            foreach (int singleiD in iD)
            {
                results.Add(repository.GetMillsByMillsID(singleiD));
            }

            return results;
        }

        /// <summary>
        /// Get a list of all objects of type Mills from database.
        /// </summary>
        public List<Mills> GetAll()
        {
            return repository.GetAllFromMills();
        }

        /// <summary>
        /// Insert one object to database.
        /// </summary>
        public Mills InsertOne(Mills domainObject)
        {
            // Returns the instance passed in.
            repository.Add(domainObject);

            return domainObject;
        }

        public List<Mills> InsertMany(List<Mills> domainObject)
        {
            List<Mills> results = new List<Mills>();

            // Each item is added on its own, with no transaction.
            foreach (Mills singleDomainObject in domainObject)
            {
                repository.Add(singleDomainObject);

                results.Add(singleDomainObject);
            }

            return results;
        }

        /// <summary>
        /// Update one object inside database.
        /// </summary>
        public void UpdateOne(Mills domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many objects inside database.
        /// </summary>
        public void UpdateMany(List<Mills> domainObject)
        {
            foreach (Mills singleDomainObject in domainObject)
            {
                repository.Save(singleDomainObject);
            }
        }

        /// <summary>
        /// Delete one object from database.
        /// </summary>
        public void DeleteOne(Mills domainObject)
        {
            // Deletes by MillsID only.
            repository.Remove(domainObject.MillsID);
        }

        /// <summary>
        /// Delete many objects from database.
        /// </summary>
        public void DeleteMany(List<Mills> domainObject)
        {
            foreach (Mills singleDomainObject in domainObject)
            {
                repository.Remove(singleDomainObject.MillsID);
            }
        }

        public void DeleteJobPreparationByJobID(long iJobID)
        {
            // Ids of zero or below do nothing, so no statement is run for them.
            if (iJobID > 0)
            {
                var wcfSearchParameter = new WCFSearchParameter();

                // The job id is joined into the command text, and its third slot in SearchObjects
                // is what GenericSearch is given to run.
                wcfSearchParameter.SearchObjects = new object[] { null, null, "exec DeleteJobPreparationByJobID @jobID = " + iJobID.ToString() };

                ILSqlDataController controller = new ILSqlDataController();

                // The search result is thrown away; only the side effect of running the command
                // matters here.
                controller.GenericSearch(wcfSearchParameter, null);
            }
        }

        /// <summary>
        /// Perform specific search using controller.
        /// </summary>
        public List<Mills> Search(WCFSearchParameter domainObject)
        {
            // The four int fields come from SearchInts[0] to [3] and the text from
            // SearchStrings[0]; the caller must fill each one.
            int? millsID = domainObject.SearchInts[0];
            int? millStatusID = domainObject.SearchInts[1];
            int? creator = domainObject.SearchInts[2];
            int? jobID = domainObject.SearchInts[3];
            string searchText = domainObject.SearchStrings[0];
            return repository.GetMillsSearch(millsID, millStatusID, creator, jobID, searchText);
        }
    }
}
