using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class UserGroupDetailRepository : Repository<UserGroupDetail>
    {
        public UserGroupDetailRepository(string databaseName) : base(databaseName, "UserGroupDetailID")
        {
        }

        public List<UserGroupDetail> GetAllFromUserGroupDetail()
        {
            return GetAll();
        }

        public UserGroupDetail GetUserGroupDetailByUserGroupDetailID(int userGroupDetailID)
        {
            return GetOne(userGroupDetailID);
        }

        /// <summary>
        /// userName_Operand, flags_Operand, createdBy_Operand name no column of UserGroupDetail, so they filter nothing.
        /// </summary>
        public List<UserGroupDetail> GetUserGroupDetailSearch(int? userGroupDetailID, string userName_Operand, int? userGroupID, DateTime? createdOn, DateTime? lastUpdatedOn, int? flags_Operand, int? lastUpdatedBy, string createdBy_Operand)
        {
            return Search(new { userGroupDetailID, userName_Operand, userGroupID, createdOn, lastUpdatedOn, flags_Operand, lastUpdatedBy, createdBy_Operand });
        }

        public List<UserGroupDetail> ProcessManyUserGroupDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
