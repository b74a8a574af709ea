/*
 * Handles SQCWorksheetStaging records through inherited Repository<SQCWorksheetStaging> members,
 * with SQCWorksheetStagingID as the ID column name. The lookup takes a long key, while the
 * search's own propSQCWorksheetStagingID argument is an int, so the two do not share a type.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCWorksheetStagingRepository : Repository<SQCWorksheetStaging>
    {
        public SQCWorksheetStagingRepository(string databaseName) : base(databaseName, "SQCWorksheetStagingID")
        {
        }

        public List<SQCWorksheetStaging> GetAllFromSQCWorksheetStaging()
        {
            return GetAll();
        }

        public SQCWorksheetStaging GetSQCWorksheetStagingBySQCWorksheetStagingID(long sQCWorksheetStagingID)
        {
            return GetOne(sQCWorksheetStagingID);
        }

        /// <summary>
        /// propSampleID, propChartConfigurationID, propSQCWorksheetWorksheetID, propising, bolProcessed, propIsProcessedOn, propCreatedBy, propLastUpdatedBy, propSQCWorksheetStagingID, propActionRequiredRelOpt, propFlagsRelOpt, propActionRequired name no column of SQCWorksheetStaging, so they filter nothing.
        /// </summary>
        public List<SQCWorksheetStaging> GetSQCWorksheetStagingSearch(long? propSampleID, long? propChartConfigurationID, long? propSQCWorksheetWorksheetID, string propising, bool? bolProcessed, DateTime? propIsProcessedOn, string propCreatedBy, string propLastUpdatedBy, int? propSQCWorksheetStagingID, int? propActionRequiredRelOpt, int? propFlagsRelOpt, string propActionRequired)
        {
            // Twelve arguments go to Search as one anonymous object. None is renamed, so the prop
            // and bol prefixes stay in the property names.
            return Search(new { propSampleID, propChartConfigurationID, propSQCWorksheetWorksheetID, propising, bolProcessed, propIsProcessedOn, propCreatedBy, propLastUpdatedBy, propSQCWorksheetStagingID, propActionRequiredRelOpt, propFlagsRelOpt, propActionRequired });
        }

        public List<SQCWorksheetStaging> ProcessManySQCWorksheetStagingXML(string xml)
        {
            // The XML string is forwarded untouched, and the base class builds the returned list.
            return ProcessXML(xml);
        }
    }
}
