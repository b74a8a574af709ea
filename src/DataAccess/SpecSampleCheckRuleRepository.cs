/*
 * Reads and writes SpecSampleCheckRule records whose key column is SpecSampleCheckRuleID. Every
 * method forwards to one inherited Repository<SpecSampleCheckRule> helper with no logic of its
 * own: one returns all records, one matches a field against an XML list of values, one fetches by
 * key, one runs a search and one processes an XML batch.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecSampleCheckRuleRepository : Repository<SpecSampleCheckRule>
    {
        public SpecSampleCheckRuleRepository(string databaseName) : base(databaseName, "SpecSampleCheckRuleID")
        {
        }

        public List<SpecSampleCheckRule> GetAllFromSpecSampleCheckRule()
        {
            return GetAll();
        }

        public List<SpecSampleCheckRule> GetManySpecSampleCheckRuleByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecSampleCheckRule GetSpecSampleCheckRuleBySpecSampleCheckRuleID(int specSampleCheckRuleID)
        {
            return GetOne(specSampleCheckRuleID);
        }

        /// <summary>
        /// flags3Op, flags4Op, flags5Op, pageIndex, pageSize, sortList name no column of SpecSampleCheckRule, so they filter nothing.
        /// </summary>
        public List<SpecSampleCheckRule> GetSpecSampleCheckRuleSearch(int? specSampleCheckRuleID, int? specID, short? displayOrder, int? occurance, string specSampleCheckRuleIDOp, string specIDOp, string displayOrderOp, string occuranceOp, string flagsOp, string flags3Op, string flags4Op, string flags5Op, int? flags, bool? active, int? pageIndex, int? pageSize, string sortList)
        {
            // Search gets the parameter names as property names, so a value reaches a column only
            // when the name matches it. flags and flagsOp go through as a pair.
            return Search(new { specSampleCheckRuleID, specID, displayOrder, occurance, specSampleCheckRuleIDOp, specIDOp, displayOrderOp, occuranceOp, flagsOp, flags3Op, flags4Op, flags5Op, flags, active, pageIndex, pageSize, sortList });
        }

        public List<SpecSampleCheckRule> ProcessManySpecSampleCheckRuleXML(string xml)
        {
            // The whole XML string goes to the inherited ProcessXML unchanged, and the records it
            // returns are passed back to the caller.
            return ProcessXML(xml);
        }
    }
}
