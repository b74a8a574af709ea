/*
 * Reads and writes UserGroupDetail records through the generic Repository base, keyed on
 * UserGroupDetailID. Reads cover all rows, one row by key, and a field search; XML batches are
 * saved through ProcessXML.
 */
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

        public List<UserGroupDetail> GetUserGroupDetailSearch(int? userGroupDetailID, string userName, int? userGroupID, DateTime? createdOn, DateTime? lastUpdatedOn, int? flags, int? lastUpdatedByOp, string createdBy)
        {
            // All eight arguments become anonymous members named after the parameters, so renaming
            // a parameter changes the field that Search receives.
            return Search(new { userGroupDetailID, userName, userGroupID, createdOn, lastUpdatedOn, flags, lastUpdatedByOp, createdBy });
        }

        public List<UserGroupDetail> ProcessManyUserGroupDetailXML(string xml)
        {
            // No transaction argument is passed, so the batch cannot join a caller's transaction.
            return ProcessXML(xml);
        }
    }
}
