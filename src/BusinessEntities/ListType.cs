/*
 * Carries a single int, ListTypeID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ListType
    {
        public int ListTypeID { get; set; }
    }
}
