/*
 * Holds only its integer key, which is zero until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardSet
    {
        public int StandardSetID { get; set; }
    }
}
