/*
 * Reads SampleTemplateConfigurationFilter records keyed by their ID and writes them in bulk from
 * XML through the Repository base. Saving a template configuration hands this repository the
 * SampleTemplateConfigurationFilter elements found anywhere under the document root, wrapped in a
 * new Records element, together with the open transaction.
 */
using System.Data.Common;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleTemplateConfigurationFilterRepository : Repository<SampleTemplateConfigurationFilter>
    {
        public SampleTemplateConfigurationFilterRepository(string databaseName) : base(databaseName, "SampleTemplateConfigurationFilterID")
        {
        }

        public List<SampleTemplateConfigurationFilter> GetAllFromSampleTemplateConfigurationFilter()
        {
            return GetAll();
        }

        public SampleTemplateConfigurationFilter GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterID(int sampleTemplateConfigurationFilterID)
        {
            return GetOne(sampleTemplateConfigurationFilterID);
        }

        /// <summary>
        /// vSID, operator1EditText, operator2EditText, sampleTemplateConfigurationRuleID, booleanOperatorType, sortOrder, propertyName name no column of SampleTemplateConfigurationFilter, so they filter nothing.
        /// </summary>
        public List<SampleTemplateConfigurationFilter> GetSampleTemplateConfigurationFilterSearch(int? sampleTemplateConfigurationFilterID, long? vSID, string operator1EditText, string operator2EditText, int? sampleTemplateConfigurationRuleID, bool? active, int? booleanOperatorType, int? sortOrder, string propertyName)
        {
            // sampleTemplateConfigurationFilterID and active are the two values outside the
            // summary's list. Each value reaches Search under its parameter's name, so renaming a
            // parameter renames the key.
            return Search(new { sampleTemplateConfigurationFilterID, vSID, operator1EditText, operator2EditText, sampleTemplateConfigurationRuleID, active, booleanOperatorType, sortOrder, propertyName });
        }

        public List<SampleTemplateConfigurationFilter> ProcessManySampleTemplateConfigurationFilterXML(string xml, DbTransaction dbTransaction = null)
        {
            // The optional transaction lets the configuration save write these filters in the same
            // transaction as everything else it saves.
            return ProcessXML(xml, dbTransaction);
        }
    }
}
