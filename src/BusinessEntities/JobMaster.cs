/*
 * Base class holding a long key; JobCoal derives from it unchanged.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobMaster
    {
        public long JobMasterID { get; set; }
    }
}
