using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, PartID, which reads 0 until assigned.
    /// </summary>
    public class Part
    {
        public int PartID { get; set; }
    }
}
