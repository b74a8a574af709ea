/*
 * Exposes only the message key, a long that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InboundMessage
    {
        public long InboundMessageID { get; set; }
    }
}
