/*
 * Serves SpecRule records for the data layer by passing every call to one static
 * SpecRuleRepository that all instances of the controller share. Single-item methods map
 * one-to-one onto repository calls. The list methods loop and make one repository call per
 * element, so a list of n items makes n separate calls. Search reads a positional
 * WCFSearchParameter into named filters and forwards them, folding each paired comparison value
 * through SearchHelper.StringOp.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecRuleDataController : IDALDataController<SpecRule>
    {

        // Instantiate repository
        static SpecRuleRepository repository = new SpecRuleRepository("Oblavan");

        #region IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.SpecRule> Members

        public SpecRule GetOne(int iD)
        {

            return repository.GetSpecRuleBySpecRuleID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns an empty list. Results keep the input
        /// order, and a duplicate ID is fetched and returned twice, so [5, 5] gives two entries.
        /// </summary>
        public List<SpecRule> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecRule.GetMany.");
            }
            var specRuleItems = new List<SpecRule>();
            foreach (int i in iD)
            {
                specRuleItems.Add(repository.GetSpecRuleBySpecRuleID(i));
            }
            return specRuleItems;

        }

        public List<SpecRule> GetAll()
        {
            return repository.GetAllFromSpecRule();
        }

        /// <summary>
        /// Rejects null or empty XML before any repository call. FieldName is passed on as its
        /// ToString() text, not as its typed value.
        /// </summary>
        public List<SpecRule> GetManyByIDs(string strXMLIDs, SpecRuleGetMany FieldName)
        {
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecDataController.GetManyByIDS.");
            }
            return repository.GetManySpecRuleByIDs(strXMLIDs, FieldName.ToString());
        }

        public SpecRule InsertOne(SpecRule domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time and returns a new list holding the same instances in input
        /// order. If an Add throws partway through, the earlier adds are not undone here.
        /// </summary>
        public List<SpecRule> InsertMany(List<SpecRule> domainObject)
        {
            List<SpecRule> specRuleItems = new List<SpecRule>();
            foreach (SpecRule item in domainObject)
            {
                repository.Add(item);
                specRuleItems.Add(item);
            }
            return specRuleItems;
        }

        public void UpdateOne(SpecRule domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecRule> domainObject)
        {
            foreach (SpecRule item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(SpecRule domainObject)
        {
            // Only the ID is used; the rest of the object's state plays no part in the delete.
            repository.Remove(domainObject.SpecRuleID);
        }

        public void DeleteMany(List<SpecRule> domainObject)
        {
            foreach (SpecRule item in domainObject)
            {
                repository.Remove(item.SpecRuleID);
            }
        }

        /// <summary>
        /// Reads fixed positions, so SearchInts needs at least 10 entries and SearchStrings at
        /// least 5, or the indexing throws. Indices 0-3 are plain filters, and 4-7 are second
        /// values, each paired through SearchHelper.StringOp with the operator string at position
        /// 0-3. Indices 8-9 are paging, and SearchStrings[4] is the sort list.
        /// </summary>
        public List<SpecRule> Search(WCFSearchParameter domainObject)
        {
            // Unpack standard parameter
            int? specRuleID = domainObject.SearchInts[0];
            int? specID = domainObject.SearchInts[1];
            int? productionGroupID = domainObject.SearchInts[2];
            int? productionSubgroupID = domainObject.SearchInts[3];
            int? specRuleID2 = domainObject.SearchInts[4];
            int? specID2 = domainObject.SearchInts[5];
            int? productionGroupID2 = domainObject.SearchInts[6];
            int? productionSubgroupID2 = domainObject.SearchInts[7];
            int? pageIndex = domainObject.SearchInts[8];
            int? pageSize = domainObject.SearchInts[9];

            string specRuleIDOp = domainObject.SearchStrings[0];
            string specIDOp = domainObject.SearchStrings[1];
            string productionGroupIDOp = domainObject.SearchStrings[2];
            string productionSubgroupIDOp = domainObject.SearchStrings[3];
            string sortList = domainObject.SearchStrings[4];

            return repository.GetSpecRuleSearch(specRuleID, specID, productionGroupID, productionSubgroupID,
                SearchHelper.StringOp(specRuleID2, specRuleIDOp),
                SearchHelper.StringOp(specID2, specIDOp),
                SearchHelper.StringOp(productionGroupID2, productionGroupIDOp),
                SearchHelper.StringOp(productionSubgroupID2, productionSubgroupIDOp),
                pageIndex,
                pageSize,
                sortList);
        }

        #endregion
    }
}
