/*
 * Serves as the data-access layer for SampleTemplateConfigurationFilter records, sending every
 * read, insert, update, delete and search to one repository held in a static field. The batch
 * methods loop over the single-record repository calls, so each item costs one call and the code
 * adds no transaction across a batch. Search unpacks a positional WCFSearchParameter into named
 * filters and pairs operator codes with their texts before calling the repository.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleTemplateConfigurationFilterDataController : IDALDataController<SampleTemplateConfigurationFilter>
    {
        /// <summary>
        /// Shared by every instance of the controller and assigned once by the static constructor,
        /// so all callers in the process use the same repository object.
        /// </summary>
        private static SampleTemplateConfigurationFilterRepository repository;

        /// <summary>
        /// Runs once, before the class is first used. If the repository constructor throws, the
        /// runtime wraps the error in TypeInitializationException and every later use of this class
        /// fails the same way.
        /// </summary>
        static SampleTemplateConfigurationFilterDataController()
        {
            repository = new SampleTemplateConfigurationFilterRepository("Oblavan");
        }

        /// <summary>
        /// Returns one SampleTemplateConfigurationFilter matching the given ID.
        /// </summary>
        public SampleTemplateConfigurationFilter GetOne(int iD)
        {
            return repository.GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterID(
                iD);
        }

        /// <summary>
        /// Returns a list of SampleTemplateConfigurationFilter matching the given IDs.
        /// </summary>
        public List<SampleTemplateConfigurationFilter> GetMany(List<int> iD)
        {
            // A null list is refused with a general Exception, but an empty list passes and yields
            // an empty result.
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for SampleTemplateConfigurationFilter.GetMany.");
            }

            List<SampleTemplateConfigurationFilter> domainObjects = new List<SampleTemplateConfigurationFilter>();

            // Makes one repository lookup per id, in input order, so the result matches the input
            // in count and order, and a repeated id is fetched and added twice.
            foreach (int id in iD)
            {
                domainObjects.Add(repository.
                    GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterID(id));
            }

            return domainObjects;
        }

        /// <summary>
        /// Returns a list of all SampleTemplateConfigurationFilters.
        /// </summary>
        public List<SampleTemplateConfigurationFilter> GetAll()
        {
            return repository.GetAllFromSampleTemplateConfigurationFilter();
        }

        /// <summary>
        /// Inserts one SampleTemplateConfigurationFilter.
        /// </summary>
        public SampleTemplateConfigurationFilter InsertOne(SampleTemplateConfigurationFilter domainObject)
        {
            // Returns the caller's own instance, so any value the repository sets on it during Add
            // can be seen through the result.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts a batch of SampleTemplateConfigurationFilter.
        /// </summary>
        public List<SampleTemplateConfigurationFilter> InsertMany(List<SampleTemplateConfigurationFilter> domainObject)
        {
            List<SampleTemplateConfigurationFilter> sampleTemplateConfigurationFilters = new List<SampleTemplateConfigurationFilter>();

            // Items are added one at a time. If an Add throws partway, the earlier items have
            // already gone to the repository and nothing here undoes them.
            foreach (SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter in domainObject)
            {
                repository.Add(sampleTemplateConfigurationFilter);
                sampleTemplateConfigurationFilters.Add(sampleTemplateConfigurationFilter);
            }

            return sampleTemplateConfigurationFilters;
        }

        /// <summary>
        /// Updates one SampleTemplateConfigurationFilter.
        /// </summary>
        public void UpdateOne(SampleTemplateConfigurationFilter domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates a batch of SampleTemplateConfigurationFilter.
        /// </summary>
        public void UpdateMany(List<SampleTemplateConfigurationFilter> domainObject)
        {
            foreach (SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter in domainObject)
            {
                repository.Save(sampleTemplateConfigurationFilter);
            }
        }

        /// <summary>
        /// Deletes one SampleTemplateConfigurationFilter.
        /// </summary>
        public void DeleteOne(SampleTemplateConfigurationFilter domainObject)
        {
            repository.Remove(domainObject.SampleTemplateConfigurationFilterID);
        }

        /// <summary>
        /// Deletes a batch of SampleTemplateConfigurationFilter.
        /// </summary>
        public void DeleteMany(List<SampleTemplateConfigurationFilter> domainObject)
        {
            foreach (SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter in domainObject)
            {
                repository.Remove(sampleTemplateConfigurationFilter.SampleTemplateConfigurationFilterID);
            }
        }

        /// <summary>
        /// Returns a list of SampleTemplateConfigurationFilter matching the given search parameters.
        /// </summary>
        public List<SampleTemplateConfigurationFilter> Search(WCFSearchParameter domainObject)
        {
            // Reads fixed slots: SearchObjects[0], SearchInts[0..5], SearchStrings[0..2] and
            // SearchBigInts[0], so a shorter collection throws on indexing. The cast unboxes: a
            // null slot gives null, and any boxed type other than bool throws
            // InvalidCastException.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            int? sampleTemplateConfigurationFilterID = domainObject.SearchInts[0];
            int? sampleTemplateConfigurationRuleID = domainObject.SearchInts[1];
            int? operator1Type = domainObject.SearchInts[2];
            int? operator2Type = domainObject.SearchInts[3];
            int? booleanOperatorType = domainObject.SearchInts[4];
            int? sortOrder = domainObject.SearchInts[5];
            string operator1EditText = domainObject.SearchStrings[0];
            string operator2EditText = domainObject.SearchStrings[1];
            string propertyName = domainObject.SearchStrings[2];
            long? vSID = domainObject.SearchBigInts[0];

            // Arguments are positional and follow the repository's parameter order, not the
            // unpacking order. The codes in SearchInts[2] and [3] pair with SearchStrings[0] and
            // [1] through SearchHelper.StringOp, and propertyName is passed as raw text.
            return repository.GetSampleTemplateConfigurationFilterSearch(
                sampleTemplateConfigurationFilterID, 
                vSID, 
                SearchHelper.StringOp(operator1Type, operator1EditText), 
                SearchHelper.StringOp(operator2Type, operator2EditText), 
                sampleTemplateConfigurationRuleID, 
                isActive, 
                booleanOperatorType, 
                sortOrder, 
                propertyName);
        }
    }
}
