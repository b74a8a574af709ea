using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, ObjectCustomFunctionID, which reads 0 until assigned.
    /// </summary>
    public class ObjectCustomFunction
    {
        public int ObjectCustomFunctionID { get; set; }
    }
}
