/*
 * Reads and searches OutboundMessage records over the generic Repository base, keyed by a long
 * "OutboundMessageID". There is no XML method; both lookups and the search forward their arguments
 * unchanged and return what the base gives back.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class OutboundMessageRepository : Repository<OutboundMessage>
    {
        /// <summary>
        /// The key text here and the search's outboundMessageID member differ only in the case of
        /// their first letter.
        /// </summary>
        public OutboundMessageRepository(string databaseName) : base(databaseName, "OutboundMessageID")
        {
        }

        public List<OutboundMessage> GetAllFromOutboundMessage()
        {
            return GetAll();
        }

        public OutboundMessage GetOutboundMessageByOutboundMessageID(long outboundMessageID)
        {
            return GetOne(outboundMessageID);
        }

        /// <summary>
        /// entityID, searchEntityTypeText, searchMessageQueueIndicatorIDText, messageQueueIndicatorID, searchMessageTypeText, searchEntityActionType, messageProcessingStarted, outboundMessageQueueIndicatorID, outboundListenerSuccess, searchCreatedOnGreaterLessDate, searchOutboundListenerTypeText, searchLastModifiedDateGreaterLessDate, searchMessageText, searchLastModifiedDateType, searchCreatedByType, searchLastModifiedByText name no column of OutboundMessage, so they filter nothing.
        /// </summary>
        public List<OutboundMessage> GetOutboundMessageSearch(long? entityID, string searchEntityTypeText, string searchMessageQueueIndicatorIDText, long? outboundMessageID, long? messageQueueIndicatorID, string searchMessageTypeText, int? searchEntityActionType, bool? messageProcessingStarted, int? outboundMessageQueueIndicatorID, bool? outboundListenerSuccess, DateTime? searchCreatedOnGreaterLessDate, string searchOutboundListenerTypeText, DateTime? searchLastModifiedDateGreaterLessDate, string searchMessageText, int? searchLastModifiedDateType, int? searchCreatedByType, string searchLastModifiedByText)
        {
            // No member is renamed here, unlike in OrderRepository: each keeps its parameter name.
            // outboundMessageID is the one slot missing from the list above, and every listed slot
            // still reaches Search, whether null or not.
            return Search(new { entityID, searchEntityTypeText, searchMessageQueueIndicatorIDText, outboundMessageID, messageQueueIndicatorID, searchMessageTypeText, searchEntityActionType, messageProcessingStarted, outboundMessageQueueIndicatorID, outboundListenerSuccess, searchCreatedOnGreaterLessDate, searchOutboundListenerTypeText, searchLastModifiedDateGreaterLessDate, searchMessageText, searchLastModifiedDateType, searchCreatedByType, searchLastModifiedByText });
        }
    }
}
