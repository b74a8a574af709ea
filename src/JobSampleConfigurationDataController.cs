/*
 * Gives JobSampleConfiguration records the standard get, insert, update and delete operations by
 * passing each call to one repository shared by every instance, with list forms looping one item
 * per repository call. Deleting all configurations of a job takes a different path, through
 * ILSqlDataController with a stored-procedure command built from the job ID.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobSampleConfigurationDataController : IDALDataController<JobSampleConfiguration>
    {
        /// <summary>
        /// Created once in the static constructor and used by every method except
        /// DeleteJobConfigurationByJobID.
        /// </summary>
        private static JobSampleConfigurationRepository repository;

        /// <summary>
        /// The static constructor runs once, before first use, so all instances share the same
        /// repository and its "Oblavan" setting.
        /// </summary>
        static JobSampleConfigurationDataController()
        {
            repository = new JobSampleConfigurationRepository("Oblavan");
        }

        public JobSampleConfiguration GetOne(int iD)
        {
            return repository.GetJobSampleConfigurationByJobSampleConfigurationID(iD);
        }

        public List<JobSampleConfiguration> GetJobSampleConfigurationByJobID(long jobID)
        {
            return repository.GetJobSampleConfigurationByJobID(jobID);
        }

        /// <summary>
        /// A null list throws; an empty list returns an empty list. Each ID costs one repository
        /// lookup, results keep the input order, and a duplicate ID is fetched and added again.
        /// </summary>
        public List<JobSampleConfiguration> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for JobSampleConfiguration.GetMany.");

            List<JobSampleConfiguration> resultItems = new List<JobSampleConfiguration>();

            foreach(int thisID in iD)
                resultItems.Add(repository.GetJobSampleConfigurationByJobSampleConfigurationID(thisID));

            return resultItems;
        }

        public List<JobSampleConfiguration> GetAll()
        {
            return repository.GetAllFromJobSampleConfiguration();
        }

        /// <summary>
        /// Returns the same reference it handed to Add, not a copy read back from storage.
        /// </summary>
        public JobSampleConfiguration InsertOne(JobSampleConfiguration domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time, so an exception from any Add ends the loop with the
        /// earlier items already passed to Add. A null list throws NullReferenceException at the
        /// foreach.
        /// </summary>
        public List<JobSampleConfiguration> InsertMany(List<JobSampleConfiguration> domainObject)
        {
            List<JobSampleConfiguration> resultItems = new List<JobSampleConfiguration>();

            foreach(JobSampleConfiguration thisItem in domainObject)
            {
                repository.Add(thisItem);
                resultItems.Add(thisItem);
            }

            return resultItems;
        }

        public void UpdateOne(JobSampleConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobSampleConfiguration> domainObject)
        {
            foreach (JobSampleConfiguration item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(JobSampleConfiguration domainObject)
        {
            repository.Remove(domainObject.JobSampleConfigurationID);
        }

        public void DeleteMany(List<JobSampleConfiguration> domainObject)
        {
            foreach(JobSampleConfiguration thisItem in domainObject)
            {
                repository.Remove(thisItem.JobSampleConfigurationID);
            }
        }

        public void DeleteJobConfigurationByJobID (long iJobID)
        {
            // A job ID of zero or less makes the method do nothing.
            if (iJobID > 0)
            {
                WCFSearchParameter _wcfSearchParameter = new WCFSearchParameter();
                // The third search object carries the command text; for job ID 42 it reads exec
                // DeleteJobConfigurationByJobID @jobID = 42. The first two slots stay null.
                _wcfSearchParameter.SearchObjects = new object[] { null, null, "exec DeleteJobConfigurationByJobID @jobID = " + iJobID.ToString() };

                var controller = new ILSqlDataController();
                // The value returned by GenericSearch is not used.
                controller.GenericSearch(_wcfSearchParameter, null);
            }
        }


    }
}
