/*
 * Acts as the data-access layer for SampleTemplateConfigurationQCRule records, passing lookups,
 * inserts, saves, removals and searches to a single static repository created once per process.
 * Batch methods call the per-record repository operation in a loop, one call per item. Search
 * turns the positional slots of a WCFSearchParameter into typed filter values, folds two
 * operator/text pairs into single arguments, and hands everything to the repository's search.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleTemplateConfigurationQCRuleDataController : IDALDataController<SampleTemplateConfigurationQCRule>
    {
        /// <summary>
        /// One repository for the whole process, created by the static constructor and then used by
        /// every controller instance.
        /// </summary>
        private static SampleTemplateConfigurationQCRuleRepository repository;

        static SampleTemplateConfigurationQCRuleDataController()
        {
            // A failure here surfaces as TypeInitializationException on the first use of the
            // class, and on each use after that.
            repository = new SampleTemplateConfigurationQCRuleRepository("Oblavan");
        }

        /// <summary>
        /// Returns one SampleTemplateConfigurationQCRule matching the given ID.
        /// </summary>
        public SampleTemplateConfigurationQCRule GetOne(int iD)
        {
            return repository.GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleID(
                iD);
        }

        /// <summary>
        /// Returns a list of SampleTemplateConfigurationQCRule matching the given IDs.
        /// </summary>
        public List<SampleTemplateConfigurationQCRule> GetMany(List<int> iD)
        {
            // A null id list throws a general Exception, while an empty list returns an empty list
            // without any repository call.
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for SampleTemplateConfigurationQCRule.GetMany.");
            }

            List<SampleTemplateConfigurationQCRule> domainObjects = new List<SampleTemplateConfigurationQCRule>();

            // Looks up each id separately and keeps input order, so duplicate ids give duplicate
            // entries in the result.
            foreach (int id in iD)
            {
                domainObjects.Add(repository.
                    GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleID(id));
            }

            return domainObjects;
        }

        /// <summary>
        /// Returns a list of all SampleTemplateConfigurationQCRules.
        /// </summary>
        public List<SampleTemplateConfigurationQCRule> GetAll()
        {
            return repository.GetAllFromSampleTemplateConfigurationQCRule();
        }

        /// <summary>
        /// Inserts one SampleTemplateConfigurationQCRule.
        /// </summary>
        public SampleTemplateConfigurationQCRule InsertOne(SampleTemplateConfigurationQCRule domainObject)
        {
            // The returned object is the same reference passed in, not a copy made here.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts a batch of SampleTemplateConfigurationQCRule.
        /// </summary>
        public List<SampleTemplateConfigurationQCRule> InsertMany(List<SampleTemplateConfigurationQCRule> domainObject)
        {
            List<SampleTemplateConfigurationQCRule> sampleTemplateConfigurationQCRules = new List<SampleTemplateConfigurationQCRule>();

            // A null list throws NullReferenceException when the loop starts. If an item fails
            // mid-loop, the items before it stay added.
            foreach (SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule in domainObject)
            {
                repository.Add(sampleTemplateConfigurationQCRule);
                sampleTemplateConfigurationQCRules.Add(sampleTemplateConfigurationQCRule);
            }

            return sampleTemplateConfigurationQCRules;
        }

        /// <summary>
        /// Updates one SampleTemplateConfigurationQCRule.
        /// </summary>
        public void UpdateOne(SampleTemplateConfigurationQCRule domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates a batch of SampleTemplateConfigurationQCRule.
        /// </summary>
        public void UpdateMany(List<SampleTemplateConfigurationQCRule> domainObject)
        {
            foreach (SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule in domainObject)
            {
                repository.Save(sampleTemplateConfigurationQCRule);
            }
        }

        /// <summary>
        /// Deletes one SampleTemplateConfigurationQCRule.
        /// </summary>
        public void DeleteOne(SampleTemplateConfigurationQCRule domainObject)
        {
            // Deletion is keyed only on SampleTemplateConfigurationQCRuleID; the object's other
            // fields are not read.
            repository.Remove(domainObject.SampleTemplateConfigurationQCRuleID);
        }

        /// <summary>
        /// Deletes a batch of SampleTemplateConfigurationQCRule.
        /// </summary>
        public void DeleteMany(List<SampleTemplateConfigurationQCRule> domainObject)
        {
            foreach (SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule in domainObject)
            {
                repository.Remove(sampleTemplateConfigurationQCRule.SampleTemplateConfigurationQCRuleID);
            }
        }

        /// <summary>
        /// Returns a list of SampleTemplateConfigurationQCRule matching the given search parameters.
        /// </summary>
        public List<SampleTemplateConfigurationQCRule> Search(WCFSearchParameter domainObject)
        {
            // Expects SearchObjects[0] to be a boxed bool or null, SearchInts to have at least 7
            // slots, SearchStrings at least 3, and SearchBigInts at least 1. Otherwise the
            // unboxing or indexing throws.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            int? sampleTemplateConfigurationQCRuleID = domainObject.SearchInts[0];
            int? testID = domainObject.SearchInts[1];
            // SearchInts[2] goes to the repository as a plain value. The operator codes for text
            // matching are in SearchInts[3] and [4].
            int? operatorType = domainObject.SearchInts[2];
            int? operator1Type = domainObject.SearchInts[3];
            int? operator2Type = domainObject.SearchInts[4];
            int? booleanOperatorType = domainObject.SearchInts[5];
            int? sortOrder = domainObject.SearchInts[6];
            string operator1EditText = domainObject.SearchStrings[0];
            string operator2EditText = domainObject.SearchStrings[1];
            string propertyName = domainObject.SearchStrings[2];
            long? vSID = domainObject.SearchBigInts[0];

            // Passed by position in the repository's parameter order. SearchInts[3] is combined
            // with SearchStrings[0], and SearchInts[4] with SearchStrings[1], by
            // SearchHelper.StringOp. operatorType and propertyName go through unchanged.
            return repository.GetSampleTemplateConfigurationQCRuleSearch(
                sampleTemplateConfigurationQCRuleID, 
                vSID, 
                testID, 
                SearchHelper.StringOp(operator1Type, operator1EditText), 
                SearchHelper.StringOp(operator2Type, operator2EditText), 
                operatorType, 
                isActive, 
                booleanOperatorType, 
                sortOrder, 
                propertyName);
        }
    }
}
