/*
 * Reads and writes SpecTestItemCheckRule records whose key column is SpecTestItemCheckRuleID. Each
 * method forwards to one inherited Repository<SpecTestItemCheckRule> helper without changing its
 * arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecTestItemCheckRuleRepository : Repository<SpecTestItemCheckRule>
    {
        public SpecTestItemCheckRuleRepository(string databaseName) : base(databaseName, "SpecTestItemCheckRuleID")
        {
        }

        public List<SpecTestItemCheckRule> GetAllFromSpecTestItemCheckRule()
        {
            return GetAll();
        }

        public List<SpecTestItemCheckRule> GetManySpecTestItemCheckRuleByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecTestItemCheckRule GetSpecTestItemCheckRuleBySpecTestItemCheckRuleID(int specTestItemCheckRuleID)
        {
            return GetOne(specTestItemCheckRuleID);
        }

        /// <summary>
        /// iD, arg2 name no column of SpecTestItemCheckRule, so they filter nothing.
        /// </summary>
        public List<SpecTestItemCheckRule> GetSpecTestItemCheckRuleSearch(int? iD, int? specID, short? arg2, string createdOn, string lastUpdatedOn, int? flags, int? createdByOp, int? lastUpdatedByOp, string actionRequired)
        {
            // No property is renamed here, so iD and arg2 reach Search under exactly those names.
            // The detail search, by contrast, maps its id to the key column.
            return Search(new { iD, specID, arg2, createdOn, lastUpdatedOn, flags, createdByOp, lastUpdatedByOp, actionRequired });
        }

        public List<SpecTestItemCheckRule> ProcessManySpecTestItemCheckRuleXML(string xml)
        {
            // The XML string goes to ProcessXML as given, and its records are returned.
            return ProcessXML(xml);
        }
    }
}
