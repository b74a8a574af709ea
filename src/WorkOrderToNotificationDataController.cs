/*
 * Adapts WorkOrderToNotificationRepository to the IDALDataController contract for
 * WorkOrderToNotification records, using one statically created repository for every instance.
 * Reads, inserts, updates and deletes map directly to repository calls, and the Many versions loop
 * with one call per item in list order. ProcessManyWorkOrderToNotificationXML turns a whole list
 * into one XML document and sends it in a single repository call. Search copies numbered
 * WCFSearchParameter slots into arguments and wraps three string criteria with
 * SearchHelper.StringOp before calling the repository search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic 
{
	public class WorkOrderToNotificationDataController: IDALDataController<WorkOrderToNotification>
	{
		/// <summary>
		/// Static and set once by the static constructor, so all controller instances work through
		/// this single repository.
		/// </summary>
		private static WorkOrderToNotificationRepository repository;

        static WorkOrderToNotificationDataController()
        {
            repository = new WorkOrderToNotificationRepository("Oblavan");
        }

        public WorkOrderToNotification GetOne(int iD)
        {
            return repository.GetWorkOrderToNotificationByWorkOrderToNotificationID(iD);
        }

        public List<WorkOrderToNotification> GetMany(List<int> iD)
        {
            // Null input throws a plain Exception. An empty list returns an empty list, and
            // duplicate IDs are each fetched again, keeping input order.
            if (iD == null)
            {
                throw new Exception("You must supply an id for WorkOrderToNotification.GetMany.");
            }

            List<WorkOrderToNotification> returnList = new List<WorkOrderToNotification>();
            foreach (int workOrderToNotificationID in iD)
            {
                returnList.Add(repository.GetWorkOrderToNotificationByWorkOrderToNotificationID(workOrderToNotificationID));
            }

            return returnList;
        }

        public List<WorkOrderToNotification> GetAll()
        {
            return repository.GetAllFromWorkOrderToNotification();
        }

        public WorkOrderToNotification InsertOne(WorkOrderToNotification domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The returned list holds the same references as the input, in the same order. If Add
        /// throws, later items are skipped and nothing is returned.
        /// </summary>
        public List<WorkOrderToNotification> InsertMany(List<WorkOrderToNotification> domainObject)
        {
            List<WorkOrderToNotification> returnList = new List<WorkOrderToNotification>();
            foreach (WorkOrderToNotification workOrderToNotification in domainObject)
            {
                repository.Add(workOrderToNotification);
                returnList.Add(workOrderToNotification);
            }

            return returnList;
        }

        public void UpdateOne(WorkOrderToNotification domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkOrderToNotification> domainObject)
        {
            foreach (WorkOrderToNotification workOrderToNotification in domainObject)
            {
                 repository.Save(workOrderToNotification);
            }
        }

        public void DeleteOne(WorkOrderToNotification domainObject)
        {
            // Only the ID reaches the repository; the rest of the object is ignored.
            repository.Remove(domainObject.WorkOrderToNotificationID);
        }

        public void DeleteMany(List<WorkOrderToNotification> domainObject)
        {
            foreach (WorkOrderToNotification workOrderToNotification in domainObject)
            {
			   repository.Remove(workOrderToNotification.WorkOrderToNotificationID);
            }
        }

        /// <summary>
        ///     Performs the WorkOrderToNotification update, insert, and delete
        ///     methods in one stored procedure. The performance benefit is
        ///     significantly increased when these methods are used with large 
        ///     sets.
        /// </summary>
        public List<WorkOrderToNotification> ProcessManyWorkOrderToNotificationXML(List<WorkOrderToNotification> items)
        {
            // The root start tag has no line break after it, while every appended line ends with
            // one. An empty list yields only the root tags.
            StringBuilder xmlBuilder = new StringBuilder("<WorkOrderToNotifications>");

            foreach (WorkOrderToNotification wton in items)
            {
                xmlBuilder.AppendLine("<WorkOrderToNotification>");

                xmlBuilder.AppendLine("<WorkOrderToNotificationID>" + wton.WorkOrderToNotificationID.ToString() + "</WorkOrderToNotificationID>");
                xmlBuilder.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(wton.BelongsTo) + "</BelongsTo>");
                xmlBuilder.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(wton.RecordID) + "</RecordID>");
                // StatusID and Active are written with no null check, while Flags, CreatedOn and
                // LastUpdatedOn get an empty element when null.
                xmlBuilder.AppendLine("<StatusID>" + wton.StatusID.ToString() + "</StatusID>");
                xmlBuilder.AppendLine("<Detail>" + Global.ReplaceSepciaCharacterXML(wton.Detail) + "</Detail>");

                if (wton.Flags == null)
                {
                    xmlBuilder.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmlBuilder.AppendLine("<Flags>" + wton.Flags.Value.ToString() + "</Flags>");
                }
                xmlBuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(wton.CreatedBy) + "</CreatedBy>");

                // A null CreatedOn becomes an empty element, keeping every record's set of
                // children the same.
                if (wton.CreatedOn == null)
                {
                    xmlBuilder.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Same twelve-hour AM/PM pattern as the other controllers, formatted with the
                    // invariant culture.
                    xmlBuilder.AppendLine("<CreatedOn>" + wton.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlBuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(wton.LastUpdatedBy) + "</LastUpdatedBy>");

                if (wton.LastUpdatedOn == null)
                {
                    xmlBuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xmlBuilder.AppendLine("<LastUpdatedOn>" + wton.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // bool.ToString gives True or False, capitalized.
                xmlBuilder.AppendLine("<Active>" + wton.Active.ToString() + "</Active>");

                // Null and empty ActionRequired both become an empty element, so the receiver
                // cannot tell them apart.
                if (string.IsNullOrEmpty(wton.ActionRequired))
                {
                    xmlBuilder.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlBuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(wton.ActionRequired) + "</ActionRequired>");
                }
                xmlBuilder.AppendLine("</WorkOrderToNotification>");
            }

            xmlBuilder.AppendLine("</WorkOrderToNotifications>");

            return repository.ProcessManyWorkOrderToNotificationXML(xmlBuilder.ToString());
        }

		public List<WorkOrderToNotification> Search(WCFSearchParameter domainObject)
		{
		    // The cast needs SearchObjects[0] to hold a bool or null; any other type makes it
		    // throw.
		    bool? active = (bool? )domainObject.SearchObjects[0];
            // Needs at least 1 SearchObjects, 8 SearchInts and 4 SearchStrings entries; shorter
            // collections throw when indexed.
            int? workOrderToNotificationID = domainObject.SearchInts[0];
            int? statusID = domainObject.SearchInts[1];
            int? test1 = domainObject.SearchInts[2];
            int? test2 = domainObject.SearchInts[3];
            int? test3 = domainObject.SearchInts[4];
            int? test4 = domainObject.SearchInts[5];
            int? test5 = domainObject.SearchInts[6];
            int? flags = domainObject.SearchInts[7];
            string belongsTo = domainObject.SearchStrings[0];
            string recordID = domainObject.SearchStrings[1];
            string detail = domainObject.SearchStrings[2];
            string createdBy = domainObject.SearchStrings[3];


			// test2, test3 and test4 are paired with belongsTo, recordID and detail in
			// SearchHelper.StringOp. test1 and test5 go through unchanged, and createdBy is passed
			// as given. The arguments are positional, so their order must match the repository
			// parameter list.
			return repository.GetWorkOrderToNotificationSearch( workOrderToNotificationID, SearchHelper.StringOp(test2, belongsTo),  SearchHelper.StringOp(test3, recordID),  statusID,  SearchHelper.StringOp(test4, detail),  test1,  active,  test5,  flags, createdBy);
		}		

	}
}
