using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, NormaliseSetID, which reads 0 until assigned.
    /// </summary>
    public class NormaliseSet
    {
        public int NormaliseSetID { get; set; }
    }
}
