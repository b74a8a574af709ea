using System;
using System.Xml.Linq;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleTemplateConfigurationRepository : Repository<SampleTemplateConfiguration>
    {
        private readonly string databaseName;

        public SampleTemplateConfigurationRepository(string databaseName) : base(databaseName, "SampleTemplateConfigurationID")
        {
            this.databaseName = databaseName;
        }

        public List<SampleTemplateConfiguration> GetAllFromSampleTemplateConfiguration()
        {
            return GetAll();
        }

        public SampleTemplateConfiguration GetSampleTemplateConfigurationBySampleTemplateConfigurationID(long sampleTemplateConfigurationID)
        {
            return GetOne(sampleTemplateConfigurationID);
        }

        /// <summary>
        /// bigID01, name03, iD01, iD03, iD04, name04 name no column of SampleTemplateConfiguration, so they filter nothing.
        /// </summary>
        public List<SampleTemplateConfiguration> GetSampleTemplateConfigurationSearch(long? bigID01, string name03, int? iD01, bool? active, int? iD03, int? iD04, string name04)
        {
            return Search(new { bigID01, name03, iD01, active, iD03, iD04, name04 });
        }

        /// <summary>
        /// Saves the configurations of the document and, nested in them, their displays, display
        /// element symbols, filters and QC rules, in one transaction: a record whose key is set is
        /// updated, one without is inserted.
        /// </summary>
        public void UpdateSampleTemplateConfigurationsXML(string xml)
        {
            XDocument document = XDocument.Parse(xml);
            Func<string, string> records = name => new XElement("Records", document.Root.Descendants(name)).ToString();
            InTransaction(transaction =>
            {
                ProcessXML(xml, transaction);
                new SampleTemplateConfigurationDisplayRepository(databaseName).ProcessManySampleTemplateConfigurationDisplayXML(records("SampleTemplateConfigurationDisplay"), transaction);
                new SampleTemplateConfigurationDisplayElementSymbolRepository(databaseName).ProcessManySampleTemplateConfigurationDisplayElementSymbolXML(records("SampleTemplateConfigurationDisplayElementSymbol"), transaction);
                new SampleTemplateConfigurationFilterRepository(databaseName).ProcessManySampleTemplateConfigurationFilterXML(records("SampleTemplateConfigurationFilter"), transaction);
                new SampleTemplateConfigurationQCRuleRepository(databaseName).ProcessManySampleTemplateConfigurationQCRuleXML(records("SampleTemplateConfigurationQCRule"), transaction);
                return 0;
            });
        }
    }
}
