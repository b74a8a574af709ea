using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, MillsID, which reads 0 until assigned.
    /// </summary>
    public class Mills
    {
        public int MillsID { get; set; }
    }
}
