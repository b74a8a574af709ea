/*
 * Forwards each read, insert, update and delete for sample configurations to the repository, and
 * adds one lookup by the job type and location pair. Batch methods loop over their input and make
 * one repository call per element, with no grouping into a single query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using DALBusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// CRUD for sample configurations, backed by one static repository created for "Oblavan" and
    /// shared by all instances.
    /// </summary>
    public class SampleConfigurationDataController : IDALDataController<DALBusinessEntities.SampleConfiguration>
    {
        /// <summary>
        /// Assigned only by the static constructor below; instance methods never replace it.
        /// </summary>
        static SampleConfigurationRepository repository;

        static SampleConfigurationDataController()
        {
            repository = new SampleConfigurationRepository("Oblavan");
        }

        public DALBusinessEntities.SampleConfiguration GetOne(int iD)
        {
            return repository.GetSampleConfigurationBySampleConfigurationID(iD);
        }

        /// <summary>
        /// Takes the job type ID first and the location ID second, in the same order as the
        /// repository method it calls.
        /// </summary>
        public DALBusinessEntities.SampleConfiguration GetSampleConfigurationByJobTypeIDAndByLocationID(int jobTypeIDField, int locationIDField)
        {
            return repository.GetSampleConfigurationByJobTypeIDAndByLocationID(jobTypeIDField, locationIDField);
        }

        public List<DALBusinessEntities.SampleConfiguration> GetMany(List<int> iD)
        {
            // A null list throws; an empty list returns an empty list. Results come back in input
            // order, one repository lookup per id, so a repeated id gives a repeated entry.
            if (iD == null) { throw new Exception("You must supply an id for SampleConfiguration.GetMany."); }

            List<DALBusinessEntities.SampleConfiguration> entities = new List<DALBusinessEntities.SampleConfiguration>();
            foreach (int id in iD)
            {
                entities.Add(repository.GetSampleConfigurationBySampleConfigurationID(id));
            }
            return entities;
        }

        public List<DALBusinessEntities.SampleConfiguration> GetAll()
        {
            return repository.GetAllFromSampleConfiguration();
        }

        public DALBusinessEntities.SampleConfiguration InsertOne(DALBusinessEntities.SampleConfiguration domainObject)
        {
            // Returns the object it was given, the same reference that was passed to Add.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<DALBusinessEntities.SampleConfiguration> InsertMany(List<DALBusinessEntities.SampleConfiguration> domainObject)
        {

            List<DALBusinessEntities.SampleConfiguration> entities = new List<DALBusinessEntities.SampleConfiguration>();
            foreach (DALBusinessEntities.SampleConfiguration SampleConfiguration in domainObject)
            {
                // Added one at a time; if Add throws midway, items before it stay added and the
                // rest are skipped.
                repository.Add(SampleConfiguration);
                entities.Add(SampleConfiguration);
            }
            return entities;
        }

        public void UpdateOne(DALBusinessEntities.SampleConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<DALBusinessEntities.SampleConfiguration> domainObject)
        {
            foreach (DALBusinessEntities.SampleConfiguration SampleConfiguration in domainObject)
            {
                // Each element is saved independently; a null list throws when foreach begins.
                repository.Save(SampleConfiguration);
            }
        }

        public void DeleteOne(DALBusinessEntities.SampleConfiguration domainObject)
        {
            // Only SampleConfigurationID is read from the object.
            repository.Remove(domainObject.SampleConfigurationID);
        }

        public void DeleteMany(List<DALBusinessEntities.SampleConfiguration> domainObject)
        {
            foreach (DALBusinessEntities.SampleConfiguration SampleConfiguration in domainObject)
            {
                // Removal is by ID per element, so duplicates in the list cause repeated Remove
                // calls for the same ID.
                repository.Remove(SampleConfiguration.SampleConfigurationID);
            }
        }


        public List<DALBusinessEntities.SampleConfiguration> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            return (new List<DALBusinessEntities.SampleConfiguration>());
        }
    }

}
