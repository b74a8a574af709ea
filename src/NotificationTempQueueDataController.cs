/*
 * Gives the service layer create, read, update, delete and search access to NotificationTempQueue
 * records, keyed by int ids, through one static NotificationTempQueueRepository. Single-record
 * calls go straight to the repository, and the list forms repeat them per element in input order.
 * ProcessManyNotificationTempQueueXML serialises a list of names, references, processing state,
 * flags and ActionRequired into one XML string for a single repository call; these records carry
 * no date fields. Search turns positional WCFSearchParameter slots into the repository's search
 * arguments.
 */
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class NotificationTempQueueDataController : IDALDataController<NotificationTempQueue>
    {
        /// <summary>
        /// Static, so all instances share one repository, created once by the static constructor
        /// before the type is first used.
        /// </summary>
        static NotificationTempQueueRepository repository;

        static NotificationTempQueueDataController()
        {
            // Gets the same constructor argument the other controllers here pass, unchanged.
            repository = new NotificationTempQueueRepository("Oblavan");
        }

		#region IDALDataController Methods
        public NotificationTempQueue GetOne(int iD)
        {
            return repository.GetNotificationTempQueueByNotificationTempQueueID(iD);
        }

        /// <summary>
        /// Makes one lookup per id in list order and appends each result as returned. Duplicates
        /// are looked up twice, and an empty list yields an empty result.
        /// </summary>
        public List<NotificationTempQueue> GetMany(List<int> iD)
        {
            // Only a null list is refused, with a general System.Exception and this message.
            if (iD == null) throw new System.Exception("You must supply an id for NotificationTempQueue.GetMany.");
            List<NotificationTempQueue> rv = new List<NotificationTempQueue>();

            foreach (int item in iD)
            {
                rv.Add(repository.GetNotificationTempQueueByNotificationTempQueueID(item));
            }

            return rv;
        }

        public List<NotificationTempQueue> GetAll()
        {
            return repository.GetAllFromNotificationTempQueue();
        }

        /// <summary>
        /// The same instance comes back after Add, carrying whatever Add set on it.
        /// </summary>
        public NotificationTempQueue InsertOne(NotificationTempQueue domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Results are the input instances in input order. An exception from Add ends the loop, so
        /// no list is returned and later items are not added.
        /// </summary>
        public List<NotificationTempQueue> InsertMany(List<NotificationTempQueue> domainObject)
        {
            List<NotificationTempQueue> rv = new List<NotificationTempQueue>();
            foreach (NotificationTempQueue item in domainObject)
            {
                repository.Add(item);
                rv.Add(item);
            }
            return rv;
        }

        public void UpdateOne(NotificationTempQueue domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// One Save per item, in list order; if Save throws, the items after it are not saved.
        /// </summary>
        public void UpdateMany(List<NotificationTempQueue> domainObject)
        {
            foreach (NotificationTempQueue item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Deletion needs only NotificationTempQueueID; the other fields are not read.
        /// </summary>
        public void DeleteOne(NotificationTempQueue domainObject)
        {
            repository.Remove(domainObject.NotificationTempQueueID);
        }

        public void DeleteMany(List<NotificationTempQueue> domainObject)
        {
            foreach (NotificationTempQueue item in domainObject)
            {
                repository.Remove(item.NotificationTempQueueID);
            }
        }
		#endregion IDALDataController Methods

		#region Custom Methods
        public List<NotificationTempQueue> ProcessManyNotificationTempQueueXML(List<NotificationTempQueue> items)
        {
            // The opening root tag is not followed by a line break, so the first record tag shares
            // its line. An empty list gives an empty root element.
            StringBuilder sbxml = new StringBuilder("<NotificationTempQueues>");
            foreach (NotificationTempQueue item in items)
            {
                sbxml.AppendLine("<NotificationTempQueue>");
                sbxml.AppendLine(string.Concat("<NotificationTempQueueID>", item.NotificationTempQueueID.ToString(), "</NotificationTempQueueID>"));
                // Each of these text fields is passed through Global.ReplaceSepciaCharacterXML
                // before it is placed between its tags.
                sbxml.AppendLine(string.Concat("<NotificationCategoryName>", Global.ReplaceSepciaCharacterXML(item.NotificationCategoryName), "</NotificationCategoryName>"));
                sbxml.AppendLine(string.Concat("<NotificationTriggerName>", Global.ReplaceSepciaCharacterXML(item.NotificationTriggerName), "</NotificationTriggerName>"));
                sbxml.AppendLine(string.Concat("<BelongsTo>", Global.ReplaceSepciaCharacterXML(item.BelongsTo), "</BelongsTo>"));
                sbxml.AppendLine(string.Concat("<RecordID>", Global.ReplaceSepciaCharacterXML(item.RecordID), "</RecordID>"));
                // Unset nullable fields become empty elements, so the element list per record
                // stays the same. A set IsProcessing is written as True or False.
                if (!item.IsProcessing.HasValue) { sbxml.AppendLine("<IsProcessing></IsProcessing>"); }
                else sbxml.AppendLine(string.Concat("<IsProcessing>", item.IsProcessing.Value.ToString(), "</IsProcessing>"));
                if (!item.Flags.HasValue) { sbxml.AppendLine("<Flags></Flags>"); }
                else sbxml.AppendLine(string.Concat("<Flags>", item.Flags.Value.ToString(), "</Flags>"));
                // Written with character replacement, like the name, BelongsTo and RecordID
                // fields.
                if (string.IsNullOrEmpty(item.ActionRequired)) sbxml.AppendLine("<ActionRequired></ActionRequired>");
                else sbxml.AppendLine(string.Concat("<ActionRequired>", Global.ReplaceSepciaCharacterXML(item.ActionRequired), "</ActionRequired>"));
                sbxml.AppendLine("</NotificationTempQueue>");
            }
            sbxml.AppendLine("</NotificationTempQueues>");
            // The finished document is sent in one call, and the repository's list is returned
            // unchanged.
            return repository.ProcessManyNotificationTempQueueXML(sbxml.ToString());
        }

        public List<NotificationTempQueue> Search(WCFSearchParameter domainObject)
        {
            // Slots are read by fixed index: SearchObjects at 0, SearchInts 0 to 7 and
            // SearchStrings 0 to 4. A null slot 0 gives a null bool?, and a boxed non-bool throws
            // InvalidCastException.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? notificationTempQueueID = domainObject.SearchInts[0];
            int? notificationTempQueueIDOp = domainObject.SearchInts[1];
            int? notificationCategoryNameOp = domainObject.SearchInts[2];
            int? notificationTriggerNameOp = domainObject.SearchInts[3];
            int? belongsToOp = domainObject.SearchInts[4];
            int? recordIDOp = domainObject.SearchInts[5];
            int? isProcessing = domainObject.SearchInts[6];
            int? flags = domainObject.SearchInts[7];
            string notificationCategoryName = domainObject.SearchStrings[0];
            string notificationTriggerName = domainObject.SearchStrings[1];
            string belongsTo = domainObject.SearchStrings[2];
            string recordID = domainObject.SearchStrings[3];
            string actionRequired = domainObject.SearchStrings[4];
            // The two names, BelongsTo and RecordID are each combined with their operator by
            // SearchHelper.StringOp. notificationTempQueueIDOp goes as a separate argument after
            // active, and actionRequired goes with no operator.
            return repository.GetNotificationTempQueueSearch(notificationTempQueueID, SearchHelper.StringOp(notificationCategoryNameOp, notificationCategoryName), SearchHelper.StringOp(notificationTriggerNameOp, notificationTriggerName), SearchHelper.StringOp(belongsToOp, belongsTo), SearchHelper.StringOp(recordIDOp, recordID), active, notificationTempQueueIDOp, isProcessing, flags, actionRequired);
        }
		#endregion Custom Methods
    }
}
