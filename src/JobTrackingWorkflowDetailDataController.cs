using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    ///  Intermediates between the :
    ///   client software         and
    ///   entities/repository code.
    ///  The DataController is
    ///  a collection of methods that
    ///  relate to a object entity.
    /// </summary>
    /// <remarks>
    ///     <para>methods names are not qualified 
    ///         but the parameter passed to them are
    /// </para>   
    ///     <para>
    ///     1. GetMany: Queries data by specified business entity ID.
    ///     </para>   
    ///     <para>
    ///     2. GetAll: Queries data from all rows from specified business entity.
    ///     </para>   
    ///     <para>
    ///     3. InsertOne: Inserts child object to database
    ///     </para>   
    ///     <para>
    ///     4. InsertMany: Inserts child object to database.
    ///     </para>   
    ///     <para>
    ///     5. UpdateOne: Updates child object to database.
    ///     </para>   
    ///     <para>
    ///     6. UpdateMany: Updates child object to database.
    ///     </para>   
    ///     <para>
    ///     7. DeleteOne: Deletes record from child table.
    ///     </para>   
    ///     <para>
    ///     8. DeleteMany: Deletes several records from child table.
    ///     </para>   
    ///     <para>
    ///     9. Search: Search with given parameters
    ///     </para>   
    /// </remarks>
    public class JobTrackingWorkflowDetailDataController : IDALDataController<JobTrackingWorkflowDetail>
    {
        #region DECLARES
        /// <summary>
        /// Static variable retained for program lifetime
        /// instructs the DataController to use <see cref="DataAccess.JobTrackingWorkflowDetailRepository" />
        /// to communicate with the necessary database.
        /// Action methods will look like : repository.[OrderAction];
        /// </summary>
        private static JobTrackingWorkflowDetailRepository repository;

        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Static constructor that instantiates <see cref="DataAccess.JobTrackingWorkflowDetailRepository" /> repository to Oblavan
        /// Constructor has no paramters as per factory
        /// pattern for creation. Constructor sets its own implmentation.
        /// </summary>
        static JobTrackingWorkflowDetailDataController()
        {
            // The repository is created once, in the static constructor, with the name "Oblavan",
            // and every instance shares it. A failure here makes each later use of the class throw
            // a TypeInitializationException.
            repository = new JobTrackingWorkflowDetailRepository("Oblavan");
        }
        #endregion

        #region FUNCTIONS

        #region GET

        /// <summary>
        /// Get valid single value from the passed id
        /// <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="iD">ID</param>
        /// <returns>A single <see cref="BusinessEntities.JobTrackingWorkflowDetail"/></returns>
        public JobTrackingWorkflowDetail GetOne(int iD)
        {
            // The int ID is widened to long for the repository key. Every int fits in a long, so
            // no value is lost.
            return repository.GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailID(iD);

        }

        /// <summary>
        /// Get multiple row values from a <see cref="List{T}"/> of ids.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="iD">list of id's</param>
        /// <returns>A list of business entities: <see cref="List{JobTrackingWorkflowDetail}"/></returns>
        public List<JobTrackingWorkflowDetail> GetMany(List<int> iD)
        {
            // Only a null list throws. An empty list gives an empty result without calling the
            // repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobTrackingWorkflowDetail.GetMany.");
            }

            List<JobTrackingWorkflowDetail> items = new List<JobTrackingWorkflowDetail>();

            // There is one lookup per ID, in order. Duplicate IDs give duplicate entries.
            foreach (int id in iD)
            {
                items.Add(repository.GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailID(id));
            }

            return items;
        }

        /// <summary>
        /// Get all rows.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <returns>A list of business entities: <see cref="List{JobTrackingWorkflowDetail}"/></returns>
        public List<JobTrackingWorkflowDetail> GetAll()
        {
            return
                repository.GetAllFromJobTrackingWorkflowDetail();
        }

        /// <summary>
        /// Gets the workflow detail rows of a job.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="jobID">The job.</param>
        /// <returns><see cref="List{JobTrackingWorkflowDetail}"/> 
        /// the detail rows of the job.
        /// </returns>
        public List<JobTrackingWorkflowDetail> GetJobTrackingWorkflowDetailByJobID(long jobID)
        {
            // This passes the job ID straight to the repository.
            // SearchJobTrackingWorkflowDetailByJobID makes the same call.
            return repository.GetJobTrackingWorkflowDetailByJobID(jobID);
        }

        #endregion
        #region INSERT

        /// <summary>
        /// Inserts one valid business entity into persistant storage
        /// repository.Add() runs a stored procedure and populates the
        /// business entities primary key.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns><see cref="JobTrackingWorkflowDetail"/>Business Entity Inserted </returns>
        public JobTrackingWorkflowDetail InsertOne(JobTrackingWorkflowDetail domainObject)
        {

            // Add is run on the caller's instance, which is then returned. Whatever the repository
            // writes back, such as the key, is visible to the caller.
            repository.Add(domainObject);
            return domainObject;

        }

        /// <summary>
        /// Inserts many into persistant storage
        /// repository.Add() runs a stored procedure and populates the
        /// business entities primary key.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="domainObject"><see cref="List{JobTrackingWorkflowDetail}"/>List of JobTrackingWorkflowDetail entities to insert</param>
        /// <returns>A list of business entities: <see cref="List{JobTrackingWorkflowDetail}"/></returns>
        public List<JobTrackingWorkflowDetail> InsertMany(List<JobTrackingWorkflowDetail> domainObject)
        {
            // The same instances are returned in input order. If an Add throws, the rows added
            // before it remain in storage.
            List<JobTrackingWorkflowDetail> ids = new List<JobTrackingWorkflowDetail>();
            foreach (JobTrackingWorkflowDetail item in domainObject)
            {
                repository.Add(item);
                ids.Add(item);
            }

            return ids;
        }

        #endregion
        #region UPDATE

        /// <summary>
        /// Updates one valid business entity in persistant storage
        /// through repository.Save().
        /// <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(JobTrackingWorkflowDetail domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many in persistant storage
        /// through repository.Save().
        /// <see cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="domainObject"><see cref="List{JobTrackingWorkflowDetail}"/>List of JobTrackingWorkflowDetail entities to update</param>
        public void UpdateMany(List<JobTrackingWorkflowDetail> domainObject)
        {
            // Each item is saved in its own call. A failure partway through leaves the earlier
            // items saved.
            foreach (JobTrackingWorkflowDetail item in domainObject)
            {
                repository.Save(item);
            }
        }

        #endregion
        #region DELETE

        /// <summary>
        /// Deletes one business entity from persistant storage
        /// through repository.Remove() by its primary key.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="domainObject">Domain object to be deleted</param>
        public void DeleteOne(JobTrackingWorkflowDetail domainObject)
        {
            // Only JobTrackingWorkflowDetailID is used to delete the row.
            repository.Remove(domainObject.JobTrackingWorkflowDetailID);

        }

        /// <summary>
        /// Deletes multiple business entities from persistant storage
        /// through repository.Remove() by their primary keys.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="domainObject">List of Domain objects to be deleted</param>
        public void DeleteMany(List<JobTrackingWorkflowDetail> domainObject)
        {
            foreach (JobTrackingWorkflowDetail item in domainObject)
            {
                repository.Remove(item.JobTrackingWorkflowDetailID);
            }

        }

        #endregion

        #region SEARCH

        /// <summary>
        /// Performs search on valid business entity in persistant storage.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="domainObject">
        /// Instance of WCFSearchParameter containing search parameters.
        /// </param>
        /// <returns><see cref="List{JobTrackingWorkflowDetail}"/> 
        /// a collection of elements based on search parameters.
        /// </returns>
        public List<JobTrackingWorkflowDetail> Search(
            WCFSearchParameter domainObject)
        {

            #region BOXING

            // The first element of SearchObjects is converted with Convert.ToBoolean. A null
            // element stays null, which leaves validity open.
            bool? isValid = domainObject.SearchObjects[0] == null ? null : Convert.ToBoolean(domainObject.SearchObjects[0]);
            // The index positions are fixed by the client that fills WCFSearchParameter. The
            // arrays must be at least this long, or an IndexOutOfRangeException is thrown.
            int? jobTrackingWorkflowID = domainObject.SearchInts[0];
            int? statusID = domainObject.SearchInts[1];
            long? jobTrackingWorkflowDetailID = domainObject.SearchBigInts[0];
            string updatedBy = domainObject.SearchStrings[0];

            #endregion

            // The repository expects the long detail ID first and updatedBy last, which differs
            // from the order of the reads above.
            return repository.GetJobTrackingWorkflowDetailSearch(jobTrackingWorkflowDetailID, isValid, jobTrackingWorkflowID, statusID, updatedBy);
        }

        /// <summary>
        /// Gets the workflow detail rows of a job.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="JobID">The job.</param>
        /// <returns><see cref="List{JobTrackingWorkflowDetail}"/> 
        /// the detail rows of the job.
        /// </returns>
        public List<JobTrackingWorkflowDetail> SearchJobTrackingWorkflowDetailByJobID(long JobID)
        {
            return repository.GetJobTrackingWorkflowDetailByJobID(JobID);
        }
        #endregion
        #endregion
    }
}
