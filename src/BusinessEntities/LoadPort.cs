/*
 * Carries a single int, LoadPortID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LoadPort
    {
        public int LoadPortID { get; set; }
    }
}
