/*
 * Gives OutboundMessage records create, read, update, delete, search and batch operations, with
 * long keys, by handing each call to one OutboundMessageRepository that every instance shares.
 * Single-item methods call the repository once. The Many methods repeat that call for each list
 * element in order. Search reads flags, ints, longs, strings and dates from fixed positions of a
 * WCFSearchParameter and forwards them to the repository's search method.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the long-keyed controller interface, so GetOne and GetMany take long ids instead
    /// of int.
    /// </summary>
    public class OutboundMessageDataController : IDALDataBigIntController<OutboundMessage>
    {
        /// <summary>
        /// Private static field, shared by all instances and threads, assigned only in the static
        /// constructor.
        /// </summary>
        private static OutboundMessageRepository repository;

        /// <summary>
        /// Runs once before first use; if the repository constructor throws, every use of the class
        /// fails with TypeInitializationException.
        /// </summary>
        static OutboundMessageDataController() 
        {
            repository = new OutboundMessageRepository("Oblavan");
        }
        /// <summary>
        /// Whatever GetOutboundMessageByOutboundMessageID returns for an unknown id is returned
        /// unchanged.
        /// </summary>
        public OutboundMessage GetOne(long iD)
        {
             return repository.GetOutboundMessageByOutboundMessageID(iD);
        }              

        /// <summary>
        /// One repository call per id, in input order. Duplicates repeat and an empty list yields
        /// an empty list.
        /// </summary>
        public List<OutboundMessage> GetMany(List<long> iD)
        {
            // A null list is the only input rejected, with a plain System.Exception.
            if (iD == null) { throw new System.Exception("You must supply an id for OutboundMessage.GetMany."); }
            List<OutboundMessage> bllList = new List<OutboundMessage>();
            foreach(var item in iD)
            {
                bllList.Add(repository.GetOutboundMessageByOutboundMessageID(item));
            }
            return bllList;
        }

        public List<OutboundMessage> GetAll() 
        {
            return repository.GetAllFromOutboundMessage();           
        }                       

        /// <summary>
        /// Returns the same object it was given, so fields that Add sets on it reach the caller.
        /// </summary>
        public OutboundMessage InsertOne(OutboundMessage domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// If Add throws partway, earlier items stay added and the partial result list is lost; a
        /// null list throws when the foreach starts.
        /// </summary>
        public List<OutboundMessage> InsertMany(List<OutboundMessage> domainObject) 
        {
            List<OutboundMessage> retVal = new List<OutboundMessage>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }

            return retVal;
        }

        public void UpdateOne(OutboundMessage domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<OutboundMessage> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

         /// <summary>
         /// Only OutboundMessageID is used to delete.
         /// </summary>
         public void DeleteOne(OutboundMessage domainObject) 
         {
             repository.Remove(domainObject.OutboundMessageID);
         }

        public void DeleteMany(List<OutboundMessage> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.OutboundMessageID);
            }
        }

         /// <summary>
         /// The caller must fill SearchObjects[0] to [1], SearchInts[0] to [8], SearchBigInts[0] to
         /// [2], SearchStrings[0] to [5] and SearchDates[0] to [1]. Slots are read by position, so
         /// a value placed in the wrong slot feeds a different filter.
         /// </summary>
         public List<OutboundMessage> Search(WCFSearchParameter domainObject)
         {
             // Both flag slots are unboxed from object and must hold null or a boxed bool, or the
             // cast throws InvalidCastException.
             System.Boolean? MessageProcessingStarted = (System.Boolean?)domainObject.SearchObjects[0];
             System.Boolean? OutboundListenerSuccess = (System.Boolean?)domainObject.SearchObjects[1];
             int? SearchEntityActionType = domainObject.SearchInts[0];
             int? OutboundMessageQueueIndicatorID = domainObject.SearchInts[1];
             int? SearchMessageQueueIndicatorIDType = domainObject.SearchInts[2];
             int? SearchMessageTypeType = domainObject.SearchInts[3];
             int? SearchOutboundListenerTypeType = domainObject.SearchInts[4];
             int? SearchMessageTextType = domainObject.SearchInts[5];
             int? SearchLastModifiedByType = domainObject.SearchInts[6];
             int? SearchLastModifiedDateType = domainObject.SearchInts[7];
             int? SearchCreatedByType = domainObject.SearchInts[8];
             long? EntityID = domainObject.SearchBigInts[0];
             long? OutboundMessageID = domainObject.SearchBigInts[1];
             long? MessageQueueIndicatorID = domainObject.SearchBigInts[2];
             string SearchEntityTypeText = domainObject.SearchStrings[0];
             string SearchMessageQueueIndicatorIDText = domainObject.SearchStrings[1];
             string SearchMessageTypeText = domainObject.SearchStrings[2];
             string SearchOutboundListenerTypeText = domainObject.SearchStrings[3];
             string SearchMessageText = domainObject.SearchStrings[4];
             string SearchLastModifiedByText = domainObject.SearchStrings[5];
             System.DateTime? SearchCreatedOnGreaterLessDate = domainObject.SearchDates[0];
             System.DateTime? SearchLastModifiedDateGreaterLessDate = domainObject.SearchDates[1];


             // The call is positional, so argument order must follow GetOutboundMessageSearch's
             // parameter list. Text criteria go through SearchHelper.StringOp together with an int
             // from SearchInts, and the pairings here decide which parameter each one reaches.
             return repository.GetOutboundMessageSearch(EntityID,
                 SearchHelper.StringOp(SearchMessageQueueIndicatorIDType, SearchEntityTypeText),
                 SearchHelper.StringOp(SearchMessageTypeType, SearchMessageQueueIndicatorIDText), OutboundMessageID,
                 MessageQueueIndicatorID,
                 SearchHelper.StringOp(SearchOutboundListenerTypeType, SearchMessageTypeText),
                 SearchEntityActionType,
                 MessageProcessingStarted,
                 OutboundMessageQueueIndicatorID,
                 OutboundListenerSuccess, SearchCreatedOnGreaterLessDate,
                 SearchHelper.StringOp(SearchMessageTextType, SearchOutboundListenerTypeText), SearchLastModifiedDateGreaterLessDate,
                 SearchHelper.StringOp(SearchLastModifiedByType, SearchMessageText),
                 SearchLastModifiedDateType, SearchCreatedByType, SearchLastModifiedByText);
         }

         

    }
}
