/*
 * Group record as settable properties; Active is bool?, so it holds true, false or null, and
 * LocationID is optional while the int key is not.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserGroup
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string GroupDescription { get; set; }
        public string GroupName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public int UserGroupID { get; set; }
    }
}
