using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, PermissionID, which reads 0 until assigned.
    /// </summary>
    public class Permission
    {
        public int PermissionID { get; set; }
    }
}
