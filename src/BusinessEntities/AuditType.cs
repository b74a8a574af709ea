/*
 * Carries only AuditTypeID, an int that stays 0 until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AuditType
    {
        public int AuditTypeID { get; set; }
    }
}
