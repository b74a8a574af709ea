/*
 * Reads SampleTemplateConfigurationQCRule records keyed by their ID and writes them in bulk from
 * XML, each method forwarding to the Repository base. The configuration save calls it last among
 * its child repositories, after displays, display element symbols and filters, all within one
 * transaction.
 */
using System.Data.Common;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleTemplateConfigurationQCRuleRepository : Repository<SampleTemplateConfigurationQCRule>
    {
        public SampleTemplateConfigurationQCRuleRepository(string databaseName) : base(databaseName, "SampleTemplateConfigurationQCRuleID")
        {
        }

        public List<SampleTemplateConfigurationQCRule> GetAllFromSampleTemplateConfigurationQCRule()
        {
            return GetAll();
        }

        public SampleTemplateConfigurationQCRule GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleID(int sampleTemplateConfigurationQCRuleID)
        {
            return GetOne(sampleTemplateConfigurationQCRuleID);
        }

        /// <summary>
        /// vSID, testID, operator1EditText, operator2EditText, operatorType, booleanOperatorType, sortOrder, propertyName name no column of SampleTemplateConfigurationQCRule, so they filter nothing.
        /// </summary>
        public List<SampleTemplateConfigurationQCRule> GetSampleTemplateConfigurationQCRuleSearch(int? sampleTemplateConfigurationQCRuleID, long? vSID, int? testID, string operator1EditText, string operator2EditText, int? operatorType, bool? active, int? booleanOperatorType, int? sortOrder, string propertyName)
        {
            // Ten values go to Search. sampleTemplateConfigurationQCRuleID and active are the ones
            // outside the summary's list, and every value carries its parameter's name as its
            // property name.
            return Search(new { sampleTemplateConfigurationQCRuleID, vSID, testID, operator1EditText, operator2EditText, operatorType, active, booleanOperatorType, sortOrder, propertyName });
        }

        public List<SampleTemplateConfigurationQCRule> ProcessManySampleTemplateConfigurationQCRuleXML(string xml, DbTransaction dbTransaction = null)
        {
            // The optional transaction lets the configuration save include these rules in its
            // single transaction.
            return ProcessXML(xml, dbTransaction);
        }
    }
}
