using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, PhoneEmailTypeID, which reads 0 until assigned.
    /// </summary>
    public class PhoneEmailType
    {
        public int PhoneEmailTypeID { get; set; }
    }
}
