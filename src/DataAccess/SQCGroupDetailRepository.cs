using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCGroupDetailRepository : Repository<SQCGroupDetail>
    {
        public SQCGroupDetailRepository(string databaseName) : base(databaseName, "SQCGroupDetailID")
        {
        }

        public List<SQCGroupDetail> GetAllFromSQCGroupDetail()
        {
            return GetAll();
        }

        public SQCGroupDetail GetSQCGroupDetailBySQCGroupDetailID(long sQCGroupDetailID)
        {
            return GetOne(sQCGroupDetailID);
        }

        /// <summary>
        /// iSQCGroupDetailIDStart, iSQCGroupDetailIDEnd, sCreatedBy, iFlagsType, sDescription, sLastUpdatedBy, sPrimaryBelongsTo, sPrimaryRecordID, sSecondaryBelongTo, xActive, iSecondaryRecordIDType, iSequenceType, iSQCFunctionType, sSecondaryRecordID name no column of SQCGroupDetail, so they filter nothing.
        /// </summary>
        public List<SQCGroupDetail> GetSQCGroupDetailSearch(long? iSQCGroupDetailIDStart, long? iSQCGroupDetailIDEnd, string sCreatedBy, int? iFlagsType, string sDescription, string sLastUpdatedBy, string sPrimaryBelongsTo, string sPrimaryRecordID, string sSecondaryBelongTo, bool? xActive, int? iSecondaryRecordIDType, int? iSequenceType, int? iSQCFunctionType, string sSecondaryRecordID)
        {
            return Search(new { iSQCGroupDetailIDStart, iSQCGroupDetailIDEnd, sCreatedBy, iFlagsType, sDescription, sLastUpdatedBy, sPrimaryBelongsTo, sPrimaryRecordID, sSecondaryBelongTo, xActive, iSecondaryRecordIDType, iSequenceType, iSQCFunctionType, sSecondaryRecordID });
        }

        public List<SQCGroupDetail> ProcessManySQCGroupDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
