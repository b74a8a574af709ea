/*
 * Gives typed access to InboundMessage records through the generic Repository base, keyed on
 * "InboundMessageID". It offers reads of all rows, a read by key and a parameter search, each a
 * single forwarded inherited call. Unlike several sibling repositories, it exposes no XML
 * processing method.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InboundMessageRepository : Repository<InboundMessage>
    {
        /// <summary>
        /// The key column name is handed to the base constructor as a literal and is not checked
        /// here.
        /// </summary>
        public InboundMessageRepository(string databaseName) : base(databaseName, "InboundMessageID")
        {
        }

        public List<InboundMessage> GetAllFromInboundMessage()
        {
            return GetAll();
        }

        public InboundMessage GetInboundMessageByInboundMessageID(long inboundMessageID)
        {
            // The id is a long and goes to GetOne as is.
            return GetOne(inboundMessageID);
        }

        /// <summary>
        /// myInboundMessageID, myFromAddress, myLocalStoragePath, myMaxFromPort, myMinFromPort, myMinCreatedBy, myIsProcessed, myActionRequired, myIsRead, myCreatedOnMinRange, myMaxCreatedBy, myLastUpdatedOnMaxRange, myMinLastUpdatedBy, myTake, myTotalFailed, myMaxLastUpdatedBy name no column of InboundMessage, so they filter nothing.
        /// </summary>
        public List<InboundMessage> GetInboundMessageSearch(long? myInboundMessageID, string myFromAddress, string myLocalStoragePath, long? myMaxFromPort, long? myMinFromPort, string myMinCreatedBy, bool? myIsProcessed, int? myActionRequired, bool? myIsRead, DateTime? myCreatedOnMinRange, string myMaxCreatedBy, DateTime? myLastUpdatedOnMaxRange, string myMinLastUpdatedBy, int? myTake, int? myTotalFailed, string myMaxLastUpdatedBy)
        {
            // All 16 parameters become members of one anonymous object, named after the variables,
            // in parameter order. Renaming any parameter changes the name Search receives for it.
            return Search(new { myInboundMessageID, myFromAddress, myLocalStoragePath, myMaxFromPort, myMinFromPort, myMinCreatedBy, myIsProcessed, myActionRequired, myIsRead, myCreatedOnMinRange, myMaxCreatedBy, myLastUpdatedOnMaxRange, myMinLastUpdatedBy, myTake, myTotalFailed, myMaxLastUpdatedBy });
        }
    }
}
