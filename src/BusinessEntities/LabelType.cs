/*
 * Carries a single int, LabelTypeID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LabelType
    {
        public int LabelTypeID { get; set; }
    }
}
