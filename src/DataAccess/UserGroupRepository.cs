/*
 * Gives read access to UserGroup records through the generic Repository base, with UserGroupID
 * given to the base constructor as the key column. Each method forwards to one base call: GetAll,
 * GetOne by id, Search with a filter object, or ProcessXML on an XML string.
 */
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

        public List<UserGroup> GetUserGroupSearch(int? userGroupID, string groupName, string groupDescription, bool? active, int? locationID, DateTime? createdOn, DateTime? lastUpdatedOn, int? flags, int? lastUpdatedByOp, string createdBy)
        {
            // The anonymous object takes its property names from the parameter names, so renaming
            // a parameter changes the filter key that Search receives.
            return Search(new { userGroupID, groupName, groupDescription, active, locationID, createdOn, lastUpdatedOn, flags, lastUpdatedByOp, createdBy });
        }

        public List<UserGroup> ProcessManyUserGroupXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
