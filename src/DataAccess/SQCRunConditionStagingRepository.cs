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
        /// iSchemeIDStart, iSchemeIDEnd, sStatus, iDivisionID, iInstrumentID, sProcessedBy, iLocationID, sDigestCode, dtProcessedOn, iTestID, iFlagsType, iSQCRunConditionStagingID, sCreatedBy name no column of SQCRunConditionStaging, so they filter nothing.
        /// </summary>
        public List<SQCRunConditionStaging> GetSQCRunConditionStagingSearch(long? iSchemeIDStart, long? iSchemeIDEnd, string sStatus, short? iDivisionID, int? iInstrumentID, string sProcessedBy, int? iLocationID, string sDigestCode, DateTime? dtProcessedOn, int? iTestID, int? iFlagsType, int? iSQCRunConditionStagingID, string sCreatedBy)
        {
            return Search(new { iSchemeIDStart, iSchemeIDEnd, sStatus, iDivisionID, iInstrumentID, sProcessedBy, iLocationID, sDigestCode, dtProcessedOn, iTestID, iFlagsType, iSQCRunConditionStagingID, sCreatedBy });
        }

        public List<SQCRunConditionStaging> ProcessManySQCRunConditionStagingXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
