using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class UserGroupRepository : Repository<UserGroup>
    {
        public UserGroupRepository(string databaseName) : base(databaseName, "UserGroupID")
        {
        }

        public List<UserGroup> GetAllFromUserGroup()
        {
            return GetAll();
        }

        public UserGroup GetUserGroupByUserGroupID(int userGroupID)
        {
            return GetOne(userGroupID);
        }

        /// <summary>
        /// groupName_Operand, groupDescription_Operand, flags_Operand, createdBy_Operand name no column of UserGroup, so they filter nothing.
        /// </summary>
        public List<UserGroup> GetUserGroupSearch(int? userGroupID, string groupName_Operand, string groupDescription_Operand, bool? active, int? locationID, DateTime? createdOn, DateTime? lastUpdatedOn, int? flags_Operand, int? lastUpdatedBy, string createdBy_Operand)
        {
            return Search(new { userGroupID, groupName_Operand, groupDescription_Operand, active, locationID, createdOn, lastUpdatedOn, flags_Operand, lastUpdatedBy, createdBy_Operand });
        }

        public List<UserGroup> ProcessManyUserGroupXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
