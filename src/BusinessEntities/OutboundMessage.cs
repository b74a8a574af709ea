using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single long, OutboundMessageID, which reads 0 until assigned.
    /// </summary>
    public class OutboundMessage
    {
        public long OutboundMessageID { get; set; }
    }
}
