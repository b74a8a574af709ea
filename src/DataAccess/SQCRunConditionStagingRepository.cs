/*
 * Handles SQCRunConditionStaging records through inherited Repository<SQCRunConditionStaging>
 * members, with SQCRunConditionStagingID as the ID column name. Its search renames several
 * arguments before calling Search and takes a DateTime for the processed-on value.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCRunConditionStagingRepository : Repository<SQCRunConditionStaging>
    {
        public SQCRunConditionStagingRepository(string databaseName) : base(databaseName, "SQCRunConditionStagingID")
        {
        }

        public List<SQCRunConditionStaging> GetAllFromSQCRunConditionStaging()
        {
            return GetAll();
        }

        public SQCRunConditionStaging GetSQCRunConditionStagingBySQCRunConditionStagingID(long sQCRunConditionStagingID)
        {
            return GetOne(sQCRunConditionStagingID);
        }

        /// <summary>
        /// iFlagsType is the operator of Flags, for which the search brings no value, so it filters
        /// nothing.
        /// </summary>
        public List<SQCRunConditionStaging> GetSQCRunConditionStagingSearch(long? iSchemeIDStart, long? iSchemeIDEnd, string status, short? divisionID, int? instrumentID, string processedBy, int? locationID, string digestCode, DateTime? dtProcessedOn, int? testID, int? iFlagsType, int? sQCRunConditionStagingID, string createdBy)
        {
            // iSchemeIDStart and iSchemeIDEnd become SchemeIDFrom and SchemeIDTo, dtProcessedOn
            // becomes ProcessedOn, and iFlagsType becomes FlagsOp. The other nine arguments keep
            // their parameter names, and renaming any of them changes what Search receives.
            return Search(new { SchemeIDFrom = iSchemeIDStart, SchemeIDTo = iSchemeIDEnd, status, divisionID, instrumentID, processedBy, locationID, digestCode, ProcessedOn = dtProcessedOn, testID, FlagsOp = iFlagsType, sQCRunConditionStagingID, createdBy });
        }

        public List<SQCRunConditionStaging> ProcessManySQCRunConditionStagingXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
