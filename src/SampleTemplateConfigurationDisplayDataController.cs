/*
 * Provides the data layer for sample template configuration displays by passing each call to one
 * static repository that is built once, the first time the class is used. The list methods loop
 * over the single-item repository calls in list order, and Search maps a positional parameter
 * object onto the repository's search arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleTemplateConfigurationDisplayDataController : IDALDataBigIntController<SampleTemplateConfigurationDisplay>
    {
        /// <summary>
        /// Shared by every instance of the controller; a throw in the static constructor makes
        /// every later use of the class raise TypeInitializationException.
        /// </summary>
        private static SampleTemplateConfigurationDisplayRepository repository;

        static SampleTemplateConfigurationDisplayDataController()
        {
            repository = new SampleTemplateConfigurationDisplayRepository("Oblavan");
        }


        public SampleTemplateConfigurationDisplay GetOne(long iD)
        {
            return repository.GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayID(iD);
        }
        /// <summary>
        /// Makes one lookup per long ID, keeping input order and duplicates. A null list throws a
        /// plain Exception, while an empty list returns an empty list.
        /// </summary>
        public List<SampleTemplateConfigurationDisplay> GetMany(List<long> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SampleTemplateConfigurationDisplay.GetMany.");
            }
            List<SampleTemplateConfigurationDisplay> sampleTemplateConfigurationDisplayList = new List<SampleTemplateConfigurationDisplay>();
            foreach (long sampleTemplateConfigurationDisplayID in iD)
            {
                sampleTemplateConfigurationDisplayList.Add(repository.GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayID(sampleTemplateConfigurationDisplayID));
            }
            return sampleTemplateConfigurationDisplayList;
        }

        public List<SampleTemplateConfigurationDisplay> GetAll()
        {
            return repository.GetAllFromSampleTemplateConfigurationDisplay();
        }

        public SampleTemplateConfigurationDisplay InsertOne(SampleTemplateConfigurationDisplay domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Returns a new list of the same references after each Add, in order. Items added before a
        /// failing Add are not undone here.
        /// </summary>
        public List<SampleTemplateConfigurationDisplay> InsertMany(List<SampleTemplateConfigurationDisplay> domainObject)
        {
            List<SampleTemplateConfigurationDisplay> sampleTemplateConfigurationDisplayList = new List<SampleTemplateConfigurationDisplay>();
            foreach (SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay in domainObject)
            {
                repository.Add(sampleTemplateConfigurationDisplay);
                sampleTemplateConfigurationDisplayList.Add(sampleTemplateConfigurationDisplay);
            }

            return sampleTemplateConfigurationDisplayList;
        }

        public void UpdateOne(SampleTemplateConfigurationDisplay domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SampleTemplateConfigurationDisplay> domainObject)
        {
            foreach (SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay in domainObject)
            {
                repository.Save(sampleTemplateConfigurationDisplay);
            }
        }

        /// <summary>
        /// Only SampleTemplateConfigurationDisplayID is taken from the object for the delete.
        /// </summary>
        public void DeleteOne(SampleTemplateConfigurationDisplay domainObject)
        {
            repository.Remove(domainObject.SampleTemplateConfigurationDisplayID);
        }

        public void DeleteMany(List<SampleTemplateConfigurationDisplay> domainObject)
        {
            foreach (SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay in domainObject)
            {
                repository.Remove(sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayID);
            }
        }

        /// <summary>
        /// Needs at least one SearchObjects entry, six SearchInts, three SearchStrings and two
        /// SearchBigInts, or the indexing throws. A first object that is neither null nor a bool
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public List<SampleTemplateConfigurationDisplay> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {

            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? ID01 = domainObject.SearchInts[0];
            int? ID02 = domainObject.SearchInts[1];
            int? ID03 = domainObject.SearchInts[2];
            int? ID04 = domainObject.SearchInts[3];
            int? ID05 = domainObject.SearchInts[4];
            int? ID06 = domainObject.SearchInts[5];
            string Name02 = domainObject.SearchStrings[0];
            string Name03 = domainObject.SearchStrings[1];
            string Name06 = domainObject.SearchStrings[2];
            long? BigID01 = domainObject.SearchBigInts[0];
            long? BigID02 = domainObject.SearchBigInts[1];


            // The argument order differs from the read order. Both long IDs come first. Then come
            // SearchInts[2] with SearchStrings[0] and SearchInts[3] with SearchStrings[1], each
            // pair combined by SearchHelper.StringOp. Last come SearchInts[0], SearchInts[1], the
            // active flag, SearchInts[4], SearchInts[5] and SearchStrings[2].
            List<SampleTemplateConfigurationDisplay> sampleTemplateConfigurationDisplayList = repository.GetSampleTemplateConfigurationDisplaySearch(
                BigID01,
                BigID02,
                SearchHelper.StringOp(ID03, Name02),
                SearchHelper.StringOp(ID04, Name03),
                ID01,
                ID02,
                Active,
                ID05,
                ID06,
                Name06);


            return sampleTemplateConfigurationDisplayList;
        }
    }
}
