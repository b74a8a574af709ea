/*
 * Reads SampleTemplateConfigurationDisplay records keyed by SampleTemplateConfigurationDisplayID
 * and writes them in bulk from XML, each method a single call into the Repository base. The
 * configuration repository creates a fresh instance on the same database name. It then calls the
 * XML method with its own transaction and a Records document of the
 * SampleTemplateConfigurationDisplay elements it finds.
 */
using System.Data.Common;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleTemplateConfigurationDisplayRepository : Repository<SampleTemplateConfigurationDisplay>
    {
        public SampleTemplateConfigurationDisplayRepository(string databaseName) : base(databaseName, "SampleTemplateConfigurationDisplayID")
        {
        }

        public List<SampleTemplateConfigurationDisplay> GetAllFromSampleTemplateConfigurationDisplay()
        {
            return GetAll();
        }

        /// <summary>
        /// The id is a long here, while the display element symbol, filter and QC rule repositories
        /// take an int.
        /// </summary>
        public SampleTemplateConfigurationDisplay GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayID(long sampleTemplateConfigurationDisplayID)
        {
            return GetOne(sampleTemplateConfigurationDisplayID);
        }

        /// <summary>
        /// bigID01, bigID02, name02, name03, iD01, iD02, iD05, iD06, name06 name no column of SampleTemplateConfigurationDisplay, so they filter nothing.
        /// </summary>
        public List<SampleTemplateConfigurationDisplay> GetSampleTemplateConfigurationDisplaySearch(long? bigID01, long? bigID02, string name02, string name03, int? iD01, int? iD02, bool? active, int? iD05, int? iD06, string name06)
        {
            return Search(new { bigID01, bigID02, name02, name03, iD01, iD02, active, iD05, iD06, name06 });
        }

        public List<SampleTemplateConfigurationDisplay> ProcessManySampleTemplateConfigurationDisplayXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
