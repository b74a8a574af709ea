/*
 * Reads SampleTemplateConfigurationDisplayElementSymbol records keyed by their own ID and writes
 * them in bulk from XML, every method forwarding to one base Repository call. The XML method takes
 * an optional transaction so that the configuration repository can save these records inside the
 * same transaction as their parent configurations.
 */
using System.Data.Common;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleTemplateConfigurationDisplayElementSymbolRepository : Repository<SampleTemplateConfigurationDisplayElementSymbol>
    {
        public SampleTemplateConfigurationDisplayElementSymbolRepository(string databaseName) : base(databaseName, "SampleTemplateConfigurationDisplayElementSymbolID")
        {
        }

        public List<SampleTemplateConfigurationDisplayElementSymbol> GetAllFromSampleTemplateConfigurationDisplayElementSymbol()
        {
            return GetAll();
        }

        public SampleTemplateConfigurationDisplayElementSymbol GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolID(int sampleTemplateConfigurationDisplayElementSymbolID)
        {
            return GetOne(sampleTemplateConfigurationDisplayElementSymbolID);
        }

        /// <summary>
        /// iD01, bigID01, name01, iD02, iD04, iD05, name02 name no column of SampleTemplateConfigurationDisplayElementSymbol, so they filter nothing.
        /// </summary>
        public List<SampleTemplateConfigurationDisplayElementSymbol> GetSampleTemplateConfigurationDisplayElementSymbolSearch(int? iD01, long? bigID01, string name01, int? iD02, bool? active, int? iD04, int? iD05, string name02)
        {
            // Only active is outside the summary's list; every value is sent as a property named
            // after its parameter.
            return Search(new { iD01, bigID01, name01, iD02, active, iD04, iD05, name02 });
        }

        public List<SampleTemplateConfigurationDisplayElementSymbol> ProcessManySampleTemplateConfigurationDisplayElementSymbolXML(string xml, DbTransaction dbTransaction = null)
        {
            // UpdateSampleTemplateConfigurationsXML passes its own transaction here, together with
            // the other child repositories; a caller without one leaves dbTransaction null.
            return ProcessXML(xml, dbTransaction);
        }
    }
}
