using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FunctionalityToPermission
    {
        public int FunctionalityToPermissionID { get; set; }
    }
}
