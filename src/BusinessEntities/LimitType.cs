/*
 * Carries a single int, LimitTypeID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LimitType
    {
        public int LimitTypeID { get; set; }
    }
}
