/*
 * Key, nullable LocationID and a name string; no validation or behavior.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StatusType
    {
        public int? LocationID { get; set; }
        public int StatusTypeID { get; set; }
        public string StatusTypeName { get; set; }
    }
}
