using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, ObjectMappingID, which reads 0 until assigned.
    /// </summary>
    public class ObjectMapping
    {
        public int ObjectMappingID { get; set; }
    }
}
