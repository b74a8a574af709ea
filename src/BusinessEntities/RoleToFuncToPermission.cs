/*
 * Pairs a nullable RoleID with a nullable FunctionalityToPermissionID under its own int key, with
 * no other data.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class RoleToFuncToPermission
    {
        public int? FunctionalityToPermissionID { get; set; }
        public int? RoleID { get; set; }
        public int RoleToFuncToPermissionID { get; set; }
    }
}
