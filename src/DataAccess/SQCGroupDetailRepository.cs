/*
 * Handles SQCGroupDetail records through inherited Repository<SQCGroupDetail> members, with
 * SQCGroupDetailID as the ID column name. Its search renames most prefixed arguments before
 * calling Search, so several property names Search sees differ from the parameter names.
 */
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
        /// iFlagsType, iSequenceType, iSQCFunctionType are the operators of Flags, Sequence and
        /// SQCFunction, for which the search brings no value, so they filter nothing.
        /// </summary>
        public List<SQCGroupDetail> GetSQCGroupDetailSearch(long? iSQCGroupDetailIDStart, long? iSQCGroupDetailIDEnd, string createdBy, int? iFlagsType, string description, string lastUpdatedBy, string sPrimaryBelongsTo, string primaryRecordID, string sSecondaryBelongTo, bool? xActive, int? iSecondaryRecordIDType, int? iSequenceType, int? iSQCFunctionType, string secondaryRecordID)
        {
            // Explicit names replace the prefixed parameter names. The start and end IDs become
            // SQCGroupDetailIDFrom and SQCGroupDetailIDTo, and the i…Type operators become …Op
            // names. sPrimaryBelongsTo, sSecondaryBelongTo and xActive lose their prefixes. The
            // rest keep their parameter names, and changing any of these names changes what Search
            // receives.
            return Search(new { SQCGroupDetailIDFrom = iSQCGroupDetailIDStart, SQCGroupDetailIDTo = iSQCGroupDetailIDEnd, createdBy, FlagsOp = iFlagsType, description, lastUpdatedBy, PrimaryBelongsTo = sPrimaryBelongsTo, primaryRecordID, SecondaryBelongTo = sSecondaryBelongTo, Active = xActive, SecondaryRecordIDOp = iSecondaryRecordIDType, SequenceOp = iSequenceType, SQCFunctionOp = iSQCFunctionType, secondaryRecordID });
        }

        public List<SQCGroupDetail> ProcessManySQCGroupDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
