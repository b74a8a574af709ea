/*
 * Ties a user name to a group through the nullable UserGroupID, matching UserGroup's int key;
 * nothing here prevents duplicate pairs.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserGroupDetail
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int UserGroupDetailID { get; set; }
        public int? UserGroupID { get; set; }
        public string UserName { get; set; }
    }
}
