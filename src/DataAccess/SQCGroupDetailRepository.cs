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
        /// iSQCGroupDetailIDStart, iSQCGroupDetailIDEnd, iFlagsType, sPrimaryBelongsTo, sSecondaryBelongTo, xActive, iSecondaryRecordIDType, iSequenceType, iSQCFunctionType name no column of SQCGroupDetail, so they filter nothing.
        /// </summary>
        public List<SQCGroupDetail> GetSQCGroupDetailSearch(long? iSQCGroupDetailIDStart, long? iSQCGroupDetailIDEnd, string createdBy, int? iFlagsType, string description, string lastUpdatedBy, string sPrimaryBelongsTo, string primaryRecordID, string sSecondaryBelongTo, bool? xActive, int? iSecondaryRecordIDType, int? iSequenceType, int? iSQCFunctionType, string secondaryRecordID)
        {
            return Search(new { iSQCGroupDetailIDStart, iSQCGroupDetailIDEnd, createdBy, iFlagsType, description, lastUpdatedBy, sPrimaryBelongsTo, primaryRecordID, sSecondaryBelongTo, xActive, iSecondaryRecordIDType, iSequenceType, iSQCFunctionType, secondaryRecordID });
        }

        public List<SQCGroupDetail> ProcessManySQCGroupDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
