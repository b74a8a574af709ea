/*
 * Forwards InboundMessage reads, inserts, updates and deletes to one shared repository, and list
 * operations make one repository call per item in list order. Search maps positional slots of a
 * WCFSearchParameter onto the sixteen arguments of the repository message search. These include
 * two nullable booleans unboxed from SearchObjects and five int slots combined with string slots
 * through SearchHelper.StringOp.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using System.Security.Cryptography;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InboundMessageDataController : IDALDataBigIntController<InboundMessage>
    {
        /// <summary>
        /// Set once by the static constructor and shared by all instances and threads with no
        /// locking here.
        /// </summary>
        private static InboundMessageRepository repository;
        /// <summary>
        /// The static constructor runs once per AppDomain, so every instance and thread uses the
        /// same repository, built for "Oblavan".
        /// </summary>
        static InboundMessageDataController()
        {
            repository = new InboundMessageRepository("Oblavan");
        }

        #region Domain Object Specific Methods

        public InboundMessage GetOne(long iD)
        {
            return repository.GetInboundMessageByInboundMessageID(iD);
        }

        public List<InboundMessage> GetMany(List<long> iD)
        {
            // A null list throws. Otherwise there is one lookup per key, results keep key order,
            // and an empty list returns empty.
            if (iD == null)
                throw new Exception("You must supply an id for InboundMessage.GetMany.");

            List<InboundMessage> myInboundMessages = new List<InboundMessage>();

            foreach (long myKey in iD)
                myInboundMessages.Add(repository.GetInboundMessageByInboundMessageID(myKey));

            return myInboundMessages;
        }

        public List<InboundMessage> GetAll()
        {
            return repository.GetAllFromInboundMessage();
        }

        #endregion

        #region Base Domain Object Controller Methods

        public InboundMessage InsertOne(InboundMessage domainObject)
        {
            repository.Add(domainObject);
            // The returned reference is the one the caller passed in.
            return domainObject;
        }

        public List<InboundMessage> InsertMany(List<InboundMessage> domainObject)
        {
             List<InboundMessage> myItems = new List<InboundMessage>();
             // Each message is added in order. If Add throws, earlier messages remain added.
             foreach (InboundMessage myObject in domainObject)
             {
                 repository.Add(myObject);
                 myItems.Add(myObject);
             }
             return myItems;
        }

        public void UpdateOne(InboundMessage domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InboundMessage> domainObject)
        {
            foreach (var myObject in domainObject)
                repository.Save(myObject);
        }

        public void DeleteOne(InboundMessage domainObject)
        {
            // Only InboundMessageID decides what is removed.
            repository.Remove(domainObject.InboundMessageID);
        }

        public void DeleteMany(List<InboundMessage> domainObject)
        {
            foreach (InboundMessage myObject in domainObject)
                repository.Remove(myObject.InboundMessageID);
        }

        public List<InboundMessage> Search(WCFSearchParameter domainObject)
        {
            // The slots must be null or a boxed bool, otherwise InvalidCastException is thrown.
            // SearchObjects needs 2 entries, SearchInts 8, SearchStrings 6, SearchBigInts 3 and
            // SearchDates 2.
            bool? myIsProcessed = (bool?)domainObject.SearchObjects[0];
            bool? myIsRead = (bool?)domainObject.SearchObjects[1];
            int? myActionRequired = domainObject.SearchInts[0];
            int? myListenerPortID = domainObject.SearchInts[1];
            int? myMsgFlags = domainObject.SearchInts[2];
            int? myMsgStatusFlags = domainObject.SearchInts[3];
            int? myProtocolTypeID = domainObject.SearchInts[4];
            int? mySkip = domainObject.SearchInts[5];
            int? myTake = domainObject.SearchInts[6];
            int? myTotalFailed = domainObject.SearchInts[7];
            string myFromAddress = domainObject.SearchStrings[0];
            string myLocalStoragePath = domainObject.SearchStrings[1];
            string myMinCreatedBy = domainObject.SearchStrings[2];
            string myMaxCreatedBy = domainObject.SearchStrings[3];
            string myMinLastUpdatedBy = domainObject.SearchStrings[4];
            string myMaxLastUpdatedBy = domainObject.SearchStrings[5];
            long? myInboundMessageID = domainObject.SearchBigInts[0];
            long? myMaxFromPort = domainObject.SearchBigInts[1];
            long? myMinFromPort = domainObject.SearchBigInts[2];
            DateTime? myCreatedOnMinRange = domainObject.SearchDates[0];
            DateTime? myLastUpdatedOnMaxRange = domainObject.SearchDates[1];
            // The argument order must match GetInboundMessageSearch.
            return repository.GetInboundMessageSearch(myInboundMessageID, SearchHelper.StringOp(myListenerPortID, myFromAddress), SearchHelper.StringOp(myMsgFlags, myLocalStoragePath), myMaxFromPort, myMinFromPort, SearchHelper.StringOp(myMsgStatusFlags, myMinCreatedBy), myIsProcessed, myActionRequired, myIsRead, myCreatedOnMinRange, SearchHelper.StringOp(myProtocolTypeID, myMaxCreatedBy), myLastUpdatedOnMaxRange, SearchHelper.StringOp(mySkip, myMinLastUpdatedBy), myTake, myTotalFailed, myMaxLastUpdatedBy);
        }

        #endregion
    }
}
