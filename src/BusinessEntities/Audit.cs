/*
 * Holds a 64-bit AuditID with a description and an optional LocationID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Audit
    {
        public long AuditID { get; set; }
        public string Description { get; set; }
        public int? LocationID { get; set; }
    }
}
