/*
 * Serves Task records through the IDALDataController contract, forwarding every call to one static
 * repository that the static constructor creates before first use. Get, insert, update and delete
 * map directly onto the repository's get, add, save and remove calls, and their batch forms loop
 * item by item. ProcessManyTaskXML instead serializes a whole list into one XML document and sends
 * it to the repository in a single call, returning the list the repository produces. Search
 * unpacks positional filter arrays, casting and merging some of them before calling the
 * repository's search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TaskDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.Task>
    {
        /// <summary>
        /// Static, so one repository is shared by every controller instance for the life of the
        /// process.
        /// </summary>
        private static BraveNor.LIMS.DAL.DataAccess.TaskRepository repository;

        static TaskDataController()
        {
            repository = new BraveNor.LIMS.DAL.DataAccess.TaskRepository("Oblavan");
        }

        #region IDALDataController<Task> Members

        public BraveNor.LIMS.DAL.BusinessEntities.Task GetOne(int iD)
        {
            return repository.GetTaskByTaskID(iD);
        }


        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Task> GetMany(List<int> iD)
        {
            // A null list is rejected; an empty list returns an empty result, and a repeated id is
            // fetched and returned twice.
            if (iD == null)
                throw new Exception("You must supply an id for Task.GetMany.");
            var dal_results = new List<BraveNor.LIMS.DAL.BusinessEntities.Task>();
            foreach (var Id in iD)
            {
                dal_results.Add(repository.GetTaskByTaskID(Id));
            }

            return dal_results;
        }

        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Task> GetAll()
        {
            return repository.GetAllFromTask();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.Task InsertOne(BraveNor.LIMS.DAL.BusinessEntities.Task domainObject)
        {
            repository.Add(domainObject);
            // Returns the same instance passed to Add, so anything Add sets on it is visible to
            // the caller.
            return domainObject;
        }

        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Task> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.Task> domainObject)
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.Task> retOL = new List<BraveNor.LIMS.DAL.BusinessEntities.Task>();

            // No null check, so a null list throws when enumerated; items added before a failing
            // Add are not undone by this method.
            foreach (BraveNor.LIMS.DAL.BusinessEntities.Task o in domainObject)
            {
                repository.Add(o);
                retOL.Add(o);
            }

            return retOL;
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.Task domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Task> domainObject)
        {
            foreach (var i in domainObject)
            {
                repository.Save(i);
            }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.Task domainObject)
        {
             // Only TaskID is used; the object's other fields play no part in the delete.
             repository.Remove(domainObject.TaskID);
        }

        public void DeleteMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Task> domainObject)
        {
            foreach (var i in domainObject)
            {
                repository.Remove(i.TaskID);
            }
        }

          /// <summary>
          /// Builds the XML by string concatenation: text fields go through
          /// Global.ReplaceSepciaCharacterXML, while TaskID, DivisionID, Active and Flags are
          /// written straight from ToString. An empty list yields only the root start and end tags.
          /// </summary>
          public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Task> ProcessManyTaskXML(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Task> items)
        {
            // The root tag is given to the constructor without a newline, so it shares a line with
            // the first Task tag; every later tag ends with a newline from AppendLine.
            StringBuilder xmlStr = new StringBuilder("<Tasks>");
            foreach (var item in items)
            {
                xmlStr.AppendLine("<Task>");
                xmlStr.AppendLine("<TaskID>" + item.TaskID.ToString() + "</TaskID>");
                xmlStr.AppendLine("<DivisionID>" + item.DivisionID.ToString() + "</DivisionID>");
                xmlStr.AppendLine("<Category>" + Global.ReplaceSepciaCharacterXML(item.Category) + "</Category>");
                xmlStr.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                // Null dates are written as empty elements, so every field tag is always present.
                // Dates use a 12-hour clock with an AM/PM designator from the invariant culture, so
                // 14:30 is written as 02:30:00 PM.
                if (!item.CreatedOn.HasValue)
                    xmlStr.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlStr.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlStr.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    xmlStr.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlStr.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlStr.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Active is a plain bool for this type, so it is always written, as True or False.
                xmlStr.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                if (!item.Flags.HasValue)
                    xmlStr.AppendLine("<Flags></Flags>");
                else
                    xmlStr.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                xmlStr.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(item.Type) + "</Type>");
                // Unlike the other text fields, ActionRequired is checked first, so null and empty
                // both give an empty element without calling the escaping helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xmlStr.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlStr.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlStr.AppendLine("</Task>");
            }
            xmlStr.AppendLine("</Tasks>");
            // The returned list is whatever the repository builds from the XML, not the items list
            // passed in.
            return repository.ProcessManyTaskXML(xmlStr.ToString());
        }


        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Task> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            // Unboxing cast: a null slot gives a null filter, a boxed bool passes through, and any
            // other boxed type throws InvalidCastException.
            Nullable<bool> GActive = (Nullable<bool>)domainObject.SearchObjects[0];
            // SearchInts slots 0 to 6 and SearchStrings slots 0 to 3 are read by position, so all
            // of them must exist.
            Nullable<int> GDivisionID = domainObject.SearchInts[0];
            Nullable<int> GCategory = domainObject.SearchInts[1];
            Nullable<int> GDescription = domainObject.SearchInts[2];
            Nullable<int> GCreatedBy = domainObject.SearchInts[3];
            Nullable<int> GLastUpdatedBy = domainObject.SearchInts[4];
            Nullable<int> GFlags = domainObject.SearchInts[5];
            Nullable<int> GType = domainObject.SearchInts[6];
            String GActionRequired = domainObject.SearchStrings[0];
            String GTaskID = domainObject.SearchStrings[1];
            String GCreatedOn = domainObject.SearchStrings[2];
            String GLastUpdatedOn = domainObject.SearchStrings[3];

			// GDivisionID is narrowed to short?: null stays null, and in an unchecked context
			// 70000 wraps to 4464. Three int and string pairs are merged by SearchHelper.StringOp,
			// and GLastUpdatedOn goes last as a plain string.
			return repository.GetTaskSearch((Nullable<short>)GDivisionID, SearchHelper.StringOp(GDescription, GActionRequired), SearchHelper.StringOp(GCreatedBy, GTaskID), GActive, GCategory, SearchHelper.StringOp(GLastUpdatedBy, GCreatedOn), GFlags, GType, GLastUpdatedOn);
        }

        #endregion
    }



}
