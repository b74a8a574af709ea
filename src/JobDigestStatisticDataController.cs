using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class performs lower order data operations for the entity JobDigestStatistic.
    /// </summary>
    public class JobDigestStatisticDataController : IDALDataController<JobDigestStatistic>
    {

        /// <summary>
        /// The default JobDigestStatisticRepository
        /// </summary>
        static JobDigestStatisticRepository repository;
        /// <summary>
        /// Runs once per AppDomain, so all instances share this repository.
        /// </summary>
        static JobDigestStatisticDataController()
        {
            // Same repository argument as the other controllers in this layer.
            repository = new JobDigestStatisticRepository("Oblavan");
        }


		/// <summary>
		/// Gets a list of JobDigestStatistics.
		/// </summary>        
		public List<JobDigestStatistic> GetJobDigestStatistic(int locationID)
		{
			// The location id is passed on unchecked. This is the only read this controller
			// offers.
			return repository.GetJobDigestStatistic(locationID);
		}		

		/// <summary>
		/// Gets a JobDigestStatistic by JobDigestStatistic id.
		/// </summary>
		/// <param name="id">The JobDigestStatistic's id.</param>
		/// <returns>
		/// Returns a JobDigestStatistic based on a JobDigestStatistic id.
		/// </returns>
		public JobDigestStatistic GetOne(int iD)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets many JobDigestStatistics by a list of JobDigestStatistic ids.
		/// </summary>
		/// <param name="id">The JobDigestStatistic' ids.</param>
		/// <returns>
		/// Returns a List of JobDigestStatistics based on a list of JobDigestStatistic ids.
		/// </returns>
		public List<JobDigestStatistic> GetMany(List<int> iD)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets all JobDigestStatistics.
		/// </summary>
		/// <returns>
		/// Returns a List of all JobDigestStatistics.
		/// </returns>
		public List<JobDigestStatistic> GetAll()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Inserts a JobDigestStatistic.
		/// </summary>
		/// <param name="domainObject">The JobDigestStatistic to be inserted.</param>
		public JobDigestStatistic InsertOne(JobDigestStatistic domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk inserts multiple JobDigestStatistics.
		/// </summary>
		/// <param name="domainObject">The JobDigestStatistics to be inserted.</param>
		public List<JobDigestStatistic> InsertMany(List<JobDigestStatistic> domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Updates a JobDigestStatistic.
		/// </summary>
		/// <param name="domainObject">The JobDigestStatistic to be updated.</param>
		public void UpdateOne(JobDigestStatistic domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk updates a JobDigestStatistic.
		/// </summary>
		/// <param name="domainObject">The JobDigestStatistic to be updated.</param>
		public void UpdateMany(List<JobDigestStatistic> domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Deletes a JobDigestStatistic.
		/// </summary>
		/// <param name="domainObject">The JobDigestStatistic to be deleted.</param>
		public void DeleteOne(JobDigestStatistic domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk detes multiple JobDigestStatistics.
		/// </summary>
		/// <param name="domainObject">The JobDigestStatistics to be deleted.</param>
		public void DeleteMany(List<JobDigestStatistic> domainObject)
		{
			throw new NotImplementedException();
		}
    }//end class
}//end namespace
