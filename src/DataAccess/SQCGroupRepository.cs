/*
 * Handles SQCGroup records through inherited Repository<SQCGroup> members, with SQCGroupID as the
 * ID column name and long keys for the lookup.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCGroupRepository : Repository<SQCGroup>
    {
        public SQCGroupRepository(string databaseName) : base(databaseName, "SQCGroupID")
        {
        }

        public List<SQCGroup> GetAllFromSQCGroup()
        {
            return GetAll();
        }

        public SQCGroup GetSQCGroupBySQCGroupID(long sQCGroupID)
        {
            // The long ID is passed to GetOne as given.
            return GetOne(sQCGroupID);
        }

        /// <summary>
        /// primaryKey, actionFlag, limit name no column of SQCGroup, so they filter nothing.
        /// </summary>
        public List<SQCGroup> GetSQCGroupSearch(long? primaryKey, string groupName, int? groupTypeID, string belongsTo, string recordID, int? sequence, int? locationID, short? divisionID, bool? active, int? flags, int? actionFlag, int? limit, string actionRequired)
        {
            // Thirteen arguments, from groupName and belongsTo to flags and actionRequired, go to
            // Search as one anonymous object named after the parameters. Nulls are kept as null
            // properties.
            return Search(new { primaryKey, groupName, groupTypeID, belongsTo, recordID, sequence, locationID, divisionID, active, flags, actionFlag, limit, actionRequired });
        }

        public List<SQCGroup> ProcessManySQCGroupXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
