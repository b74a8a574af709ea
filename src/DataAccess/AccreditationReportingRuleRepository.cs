/*
 * Wraps the generic Repository base for accreditation reporting rules, keyed on
 * AccreditationReportingRuleID, with entry points for one rule by key, a field search, all rules
 * and an XML batch, each forwarding to one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AccreditationReportingRuleRepository : Repository<AccreditationReportingRule>
    {
        public AccreditationReportingRuleRepository(string databaseName) : base(databaseName, "AccreditationReportingRuleID")
        {
        }

        public AccreditationReportingRule GetAccreditationReportingRuleByAccreditationReportingRuleID(int accreditationReportingRuleID)
        {
            return GetOne(accreditationReportingRuleID);
        }

        /// <summary>
        /// divisionID is a short while the other IDs are int; the anonymous object keeps those
        /// types, so Search sees them as given.
        /// </summary>
        public List<AccreditationReportingRule> GetAccreditationReportingRuleSearch(int? accreditationReportingRuleID, string ruleName, int? accreditationBodyID, decimal? minReportThreshold, short? divisionID, int? locationID, bool? active, int? flags, int? createdOnOp, int? lastUpdatedOnOp, string createdBy, string lastUpdatedBy)
        {
            return Search(new { accreditationReportingRuleID, ruleName, accreditationBodyID, minReportThreshold, divisionID, locationID, active, flags, createdOnOp, lastUpdatedOnOp, createdBy, lastUpdatedBy });
        }

        public List<AccreditationReportingRule> GetAllFromAccreditationReportingRule()
        {
            return GetAll();
        }

        /// <summary>
        /// The XML string is passed on unchanged and the base's list is returned as is.
        /// </summary>
        public List<AccreditationReportingRule> ProcessManyAccreditationReportingRuleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
