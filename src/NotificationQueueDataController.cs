/*
 * Gives the service layer create, read, update, delete and search access to NotificationQueue
 * records, keyed by long ids through the IDALDataBigIntController contract. Every method forwards
 * to one static NotificationQueueRepository. The list methods loop over their input and make one
 * repository call per element, in order. ProcessManyNotificationQueueXML turns a list into one XML
 * document for a single repository call. Search reads positional slots, including a long id from
 * SearchBigInts, and passes them to the repository search.
 */
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The big-int interface means this controller takes long ids in GetOne and GetMany instead of
    /// the int ids the other controllers here use.
    /// </summary>
    public class NotificationQueueDataController : IDALDataBigIntController<NotificationQueue>
    {
        /// <summary>
        /// One repository instance is shared by every controller instance; the static constructor
        /// creates it once, before first use of the type.
        /// </summary>
        static NotificationQueueRepository repository;

        static NotificationQueueDataController()
        {
            // The same constructor argument the other controllers here pass, handed to the
            // repository unchanged.
            repository = new NotificationQueueRepository("Oblavan");
        }

		#region IDALDataBigIntController Methods
        public NotificationQueue GetOne(long iD)
        {
            return repository.GetNotificationQueueByNotificationQueueID(iD);
        }

        /// <summary>
        /// Looks up each long id in list order and appends the result as returned. Repeated ids are
        /// looked up and added again, and an empty list gives an empty result.
        /// </summary>
        public List<NotificationQueue> GetMany(List<long> iD)
        {
            // A null list is the only input rejected here; it raises a general System.Exception
            // with this message.
            if (iD == null) throw new System.Exception("You must supply an id for NotificationQueue.GetMany.");
            List<NotificationQueue> rv = new List<NotificationQueue>();

            foreach (long item in iD)
            {
                rv.Add(repository.GetNotificationQueueByNotificationQueueID(item));
            }

            return rv;
        }

        public List<NotificationQueue> GetAll()
        {
            return repository.GetAllFromNotificationQueue();
        }

        /// <summary>
        /// Returns the same object after Add, so any value Add sets on it reaches the caller.
        /// </summary>
        public NotificationQueue InsertOne(NotificationQueue domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// The returned list holds the same instances in input order. If Add throws partway,
        /// earlier items have already been passed to Add and the rest are skipped.
        /// </summary>
        public List<NotificationQueue> InsertMany(List<NotificationQueue> domainObject)
        {
            List<NotificationQueue> rv = new List<NotificationQueue>();
            foreach (NotificationQueue item in domainObject)
            {
                repository.Add(item);
                rv.Add(item);
            }
            return rv;
        }

        public void UpdateOne(NotificationQueue domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves run one per item in list order, and an exception from Save leaves the later items
        /// unsaved.
        /// </summary>
        public void UpdateMany(List<NotificationQueue> domainObject)
        {
            foreach (NotificationQueue item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only NotificationQueueID is read; the remaining fields are ignored.
        /// </summary>
        public void DeleteOne(NotificationQueue domainObject)
        {
            repository.Remove(domainObject.NotificationQueueID);
        }

        public void DeleteMany(List<NotificationQueue> domainObject)
        {
            foreach (NotificationQueue item in domainObject)
            {
                repository.Remove(item.NotificationQueueID);
            }
        }
		#endregion IDALDataBigIntController Methods

		#region Custom Methods
        public List<NotificationQueue> ProcessManyNotificationQueueXML(List<NotificationQueue> items)
        {
            // The opening root tag has no line break after it, so the first record begins on the
            // same line. An empty list produces a root element with no children.
            StringBuilder sbxml = new StringBuilder("<NotificationQueues>");
            foreach (NotificationQueue item in items)
            {
                sbxml.AppendLine("<NotificationQueue>");
                sbxml.AppendLine(string.Concat("<NotificationQueueID>", item.NotificationQueueID.ToString(), "</NotificationQueueID>"));
                // Nullable numeric and bool fields are written as empty elements when unset, so
                // every record has the same elements. Bools come out as True or False.
                if (!item.SubscriptionID.HasValue) { sbxml.AppendLine("<SubscriptionID></SubscriptionID>"); }
                else sbxml.AppendLine(string.Concat("<SubscriptionID>", item.SubscriptionID.Value.ToString(), "</SubscriptionID>"));
                sbxml.AppendLine(string.Concat("<BelongsTo>", Global.ReplaceSepciaCharacterXML(item.BelongsTo), "</BelongsTo>"));
                sbxml.AppendLine(string.Concat("<RecordID>", Global.ReplaceSepciaCharacterXML(item.RecordID), "</RecordID>"));
                sbxml.AppendLine(string.Concat("<Equation>", Global.ReplaceSepciaCharacterXML(item.Equation), "</Equation>"));
                if (!item.Status.HasValue) { sbxml.AppendLine("<Status></Status>"); }
                else sbxml.AppendLine(string.Concat("<Status>", item.Status.Value.ToString(), "</Status>"));
                if (!item.IsPassed.HasValue) { sbxml.AppendLine("<IsPassed></IsPassed>"); }
                else sbxml.AppendLine(string.Concat("<IsPassed>", item.IsPassed.Value.ToString(), "</IsPassed>"));
                if (!item.Flags.HasValue) { sbxml.AppendLine("<Flags></Flags>"); }
                else sbxml.AppendLine(string.Concat("<Flags>", item.Flags.Value.ToString(), "</Flags>"));
                sbxml.AppendLine(string.Concat("<CreatedBy>", Global.ReplaceSepciaCharacterXML(item.CreatedBy), "</CreatedBy>"));
                // Invariant culture with hh and tt gives a 12-hour time with AM/PM, so 09:15:00 in
                // the morning becomes 09:15:00 AM.
                if (!item.CreatedOn.HasValue) { sbxml.AppendLine("<CreatedOn></CreatedOn>"); }
                else sbxml.AppendLine(string.Concat("<CreatedOn>", item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture), "</CreatedOn>"));
                sbxml.AppendLine(string.Concat("<LastUpdatedBy>", Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy), "</LastUpdatedBy>"));
                if (!item.LastUpdatedOn.HasValue) { sbxml.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else sbxml.AppendLine(string.Concat("<LastUpdatedOn>", item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture), "</LastUpdatedOn>"));
                // This value and EvaluatedResult are written through ReplaceSepciaCharacterXML,
                // like the other text fields.
                if (string.IsNullOrEmpty(item.ActionRequired)) sbxml.AppendLine("<ActionRequired></ActionRequired>");
                else sbxml.AppendLine(string.Concat("<ActionRequired>", Global.ReplaceSepciaCharacterXML(item.ActionRequired), "</ActionRequired>"));
                sbxml.AppendLine(string.Concat("<EvaluatedResult>", Global.ReplaceSepciaCharacterXML(item.EvaluatedResult), "</EvaluatedResult>"));
                sbxml.AppendLine("</NotificationQueue>");
            }
            sbxml.AppendLine("</NotificationQueues>");
            // The complete document goes to the repository in one call, and its result is returned
            // as is.
            return repository.ProcessManyNotificationQueueXML(sbxml.ToString());
        }

        public List<NotificationQueue> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects needs index 0, SearchInts indexes 0 to 6, SearchStrings indexes 0 to 2
            // and SearchBigInts index 0. A null object slot yields a null bool?, and a boxed value
            // of another type throws InvalidCastException.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? notificationQueueID = domainObject.SearchInts[0];
            int? subscriptionID = domainObject.SearchInts[1];
            int? status = domainObject.SearchInts[2];
            int? belongsToOp = domainObject.SearchInts[3];
            int? recordIDOp = domainObject.SearchInts[4];
            int? isPassed = domainObject.SearchInts[5];
            int? flags = domainObject.SearchInts[6];
            string belongsTo = domainObject.SearchStrings[0];
            string recordID = domainObject.SearchStrings[1];
            string evaluatedResult = domainObject.SearchStrings[2];
            // The long id from SearchBigInts is the first repository argument; the int
            // notificationQueueID from SearchInts[0] is passed separately after it.
            long? iD = domainObject.SearchBigInts[0];
            // Only BelongsTo and RecordID are combined with their operators by
            // SearchHelper.StringOp. evaluatedResult goes through with no operator, and status,
            // isPassed and flags go as plain nullable ints.
            return repository.GetNotificationQueueSearch(iD, notificationQueueID, SearchHelper.StringOp(belongsToOp, belongsTo), SearchHelper.StringOp(recordIDOp, recordID), subscriptionID, active, status, isPassed, flags, evaluatedResult);
        }
		#endregion Custom Methods
    }
}
