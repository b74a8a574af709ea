using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, OvenID, which reads 0 until assigned.
    /// </summary>
    public class Oven
    {
        public int OvenID { get; set; }
    }
}
