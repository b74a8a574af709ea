/*
 * Exposes one working read, GetPriorityJobTracking, which passes a location ID to a
 * JobTrackingStatusRepository shared by every instance. The class implements IDALDataController
 * for JobPriorityTrackingStatus, but each of the nine interface members throws
 * NotSupportedException, so none of the standard operations can be used through the interface.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTrackingStatusDataController : IDALDataController<JobPriorityTrackingStatus>
    {
        private static JobTrackingStatusRepository repository;
        static JobTrackingStatusDataController()
        {
            repository = new JobTrackingStatusRepository("Oblavan");
        }

        /// <summary>
        /// Get Tracking
        /// </summary>
        /// <returns>A list for search result for Job Tracking Status</returns>
        public List<JobPriorityTrackingStatus> GetPriorityJobTracking(int locationID)
        {
            // The location ID is passed unchanged, and the repository's list is returned as is.
            return repository.GetPriorityJobTracking(locationID);
        }

        /// <summary>
        /// This and each interface member below throw at once, without touching the repository.
        /// </summary>
        public JobPriorityTrackingStatus GetOne(int iD)
        {
            throw new NotSupportedException();
        }

        public List<JobPriorityTrackingStatus> GetMany(List<int> iD)
        {
            throw new NotSupportedException();
        }

        public List<JobPriorityTrackingStatus> GetAll()
        {
            throw new NotSupportedException();
        }

        public JobPriorityTrackingStatus InsertOne(JobPriorityTrackingStatus domainObject)
        {
            throw new NotSupportedException();
        }

        public List<JobPriorityTrackingStatus> InsertMany(List<JobPriorityTrackingStatus> domainObject)
        {
            throw new NotSupportedException();
        }

        public void UpdateOne(JobPriorityTrackingStatus domainObject)
        {
            throw new NotSupportedException();
        }

        public void UpdateMany(List<JobPriorityTrackingStatus> domainObject)
        {
            throw new NotSupportedException();
        }

        public void DeleteOne(JobPriorityTrackingStatus domainObject)
        {
            throw new NotSupportedException();
        }

        public void DeleteMany(List<JobPriorityTrackingStatus> domainObject)
        {
            throw new NotSupportedException();
        }
    }
}
