using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, ModuleID, which reads 0 until assigned.
    /// </summary>
    public class Module
    {
        public int ModuleID { get; set; }
    }
}
