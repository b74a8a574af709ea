/*
 * Provides create, read, update, delete, bulk XML processing and search for WorkOrder entities by
 * forwarding each call to one shared WorkOrderRepository. Single-item methods map straight to one
 * repository call. The list methods loop and make one call per element, in list order.
 * ProcessManyWorkOrderXML instead turns the whole list into one XML string and sends it in a
 * single call. Search unpacks the positional arrays of a WCFSearchParameter into the repository's
 * search arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkOrderDataController : IDALDataController<WorkOrder>
    {
        #region Singleton Controller

        /// <summary>
        /// Static, so every controller instance uses the same repository. It is assigned once in
        /// the static constructor, before any member of the class is first used.
        /// </summary>
        private static DataAccess.WorkOrderRepository repository;

        static WorkOrderDataController()
        {
            repository = new DataAccess.WorkOrderRepository("Oblavan");
        }

        #endregion

        #region IDALDataController<WorkOrder> Members

        public WorkOrderDataController() { }

        public WorkOrder GetOne(int iD)
        {
            return repository.GetWorkOrderByWorkOrderID(iD);
        }
        public List<WorkOrder> GetMany(List<int> iD)
        {
            // A null list throws here. An empty list returns an empty list without calling the
            // repository. Results keep the order of the ids, and a duplicate id is fetched and
            // added twice.
            if (iD == null) { throw new Exception("You must supply an id for WorkOrder.GetMany."); }
            List<WorkOrder> items = new List<WorkOrder>();
            foreach (int id in iD)
            {
                items.Add(repository.GetWorkOrderByWorkOrderID(id));

            }
            return items;
        }
        public List<WorkOrder> GetAll()
        {
            return repository.GetAllFromWorkOrder();
        }
        public WorkOrder InsertOne(WorkOrder domainObject)
        {
            // The method returns the same reference it was given, so any change that Add makes to
            // the object is visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }
        public List<WorkOrder> InsertMany(List<WorkOrder> domainObject)
        {
            // The returned list is new but holds the very same objects, in input order. A null
            // input list makes the foreach throw.
            List<WorkOrder> returnItems = new List<WorkOrder>();
            foreach (WorkOrder item in domainObject)
            {
                repository.Add(item);
                returnItems.Add(item);
            }
            return returnItems;
        }
        public void UpdateOne(WorkOrder domainObject)
        {
            repository.Save(domainObject);
        }
       

        public void UpdateMany(List<WorkOrder> domainObject)
        {
            // Each item is saved with its own repository call. If one call throws, the items
            // before it have already been passed to Save and the rest are skipped.
            foreach (WorkOrder item in domainObject)
            {
                repository.Save(item);
            }
        }
        public void DeleteOne(WorkOrder domainObject)
        {
            // Only WorkOrderID decides which record is removed; the other fields are ignored.
            repository.Remove(domainObject.WorkOrderID);
        }
        public void DeleteMany(List<WorkOrder> domainObject)
        {

            foreach (WorkOrder item in domainObject)
            {
                repository.Remove(item.WorkOrderID);
            }
        }

        public List<WorkOrder> ProcessManyWorkOrderXML(List<WorkOrder> items)
        {
            // The root tag is written with no line break, while every AppendLine adds one. An
            // empty list therefore yields just the opening and closing root tags.
            StringBuilder xml = new StringBuilder("<WorkOrders>");
            foreach (WorkOrder item in items)
            {

                xml.AppendLine("<WorkOrder>");
                xml.AppendLine("<WorkOrderID>" + item.WorkOrderID.ToString() + "</WorkOrderID>");

                xml.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");


                // String fields go through Global.ReplaceSepciaCharacterXML before being placed
                // between tags. Numeric and bool fields use plain ToString, so IsScheduled and
                // Active come out as True or False.
                xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");


                xml.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");


                xml.AppendLine("<StatusID>" + item.StatusID.ToString() + "</StatusID>");

                xml.AppendLine("<IsScheduled>" + item.IsScheduled.ToString() + "</IsScheduled>");


                xml.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");

                // A null date becomes an empty element rather than being left out, so every
                // WorkOrder element has the same tags. Dates use a 12-hour clock with an AM/PM
                // marker under the invariant culture, so 14:05:09 is written 02:05:09 PM.
                if (item.CreatedOn == null)
                { xml.AppendLine("<CreatedOn></CreatedOn>"); }
                else
                { xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }


                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.LastUpdatedOn == null)
                { xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else
                { xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }


                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");


                xml.AppendLine("<CompletedBy>" + Global.ReplaceSepciaCharacterXML(item.CompletedBy) + "</CompletedBy>");

                if (item.CompletedOn == null)
                { xml.AppendLine("<CompletedOn></CompletedOn>"); }
                else
                { xml.AppendLine("<CompletedOn>" + item.CompletedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CompletedOn>"); }

                if (item.Flags == null)
                { xml.AppendLine("<Flags></Flags>"); }
                else
                { xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }

                xml.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                // Null and empty ActionRequired both give an empty element; only a non-empty value
                // goes through the helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                { xml.AppendLine("<ActionRequired></ActionRequired>"); }
                else
                { xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }


                xml.AppendLine("</WorkOrder>");

            }
            xml.AppendLine("</WorkOrders>");
            // The whole batch goes to the repository in one call, and the list it returns is
            // passed back unchanged.
            return repository.ProcessManyWorkOrderXML(xml.ToString());
        }
        public List<WorkOrder> Search(WCFSearchParameter domainObject)
        {
            // Each slot is read by fixed position. SearchObjects, SearchInts, SearchStrings and
            // SearchDates need at least 2, 8, 4 and 2 entries. A null object unboxes to a null
            // bool?, but a boxed value of another type throws InvalidCastException.
            bool? p0 = ((bool?)(domainObject.SearchObjects[0]));
            bool? p1 = ((bool?)(domainObject.SearchObjects[1]));
            int? p2 = domainObject.SearchInts[0];
            int? p3 = domainObject.SearchInts[1];
            int? p4 = domainObject.SearchInts[2];
            int? p5 = domainObject.SearchInts[3];
            int? p6 = domainObject.SearchInts[4];
            int? p7 = domainObject.SearchInts[5];
            int? p8 = domainObject.SearchInts[6];
            int? p9 = domainObject.SearchInts[7];
            string p10 = domainObject.SearchStrings[0];
            string p11 = domainObject.SearchStrings[1];
            string p12 = domainObject.SearchStrings[2];
            string p13 = domainObject.SearchStrings[3];
            DateTime? p14 = domainObject.SearchDates[0];
            DateTime? p15 = domainObject.SearchDates[1];
            // Arguments follow the repository's order, not the order of unpacking. SearchInts[3]
            // to [5] are paired with SearchStrings[0] to [2] through SearchHelper.StringOp.
            // SearchStrings[3] is passed unchanged as the last argument.
            return repository.GetWorkOrderSearch(p2, SearchHelper.StringOp(p5, p10), SearchHelper.StringOp(p6, p11), p3, p0, SearchHelper.StringOp(p7, p12), p4, p1, p14, p15, p8, p9, p13);
        }
        #endregion
    }
}
