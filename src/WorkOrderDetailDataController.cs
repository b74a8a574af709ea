/*
 * Provides create, read, update, delete, bulk XML processing and search for WorkOrderDetail
 * entities through one static WorkOrderDetailRepository shared by all instances. Single-item
 * methods call the repository once, and the list methods call it once per element in list order.
 * ProcessManyWorkOrderDetailXML turns a whole list into one XML document and hands it to the
 * repository in a single call. Search maps the positional arrays of a WCFSearchParameter onto the
 * repository's search arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkOrderDetailDataController : IDALDataController<WorkOrderDetail>
    {
        #region Singleton Controller

        /// <summary>
        /// Static and assigned once in the static constructor, so every controller instance talks
        /// to the same repository object.
        /// </summary>
        private static DataAccess.WorkOrderDetailRepository repository;

        static WorkOrderDetailDataController()
        {
            repository = new DataAccess.WorkOrderDetailRepository("Oblavan");
        }

        #endregion

        #region IDALDataController<WorkOrderDetail> Members

        public WorkOrderDetailDataController() { }

        public WorkOrderDetail GetOne(int iD)
        {
            return repository.GetWorkOrderDetailByWorkOrderDetailID(iD);
        }
        public List<WorkOrderDetail> GetMany(List<int> iD)
        {
            // A null list throws. An empty list returns an empty result with no repository calls.
            // Order follows the ids, and repeated ids produce repeated entries.
            if (iD == null) { throw new Exception("You must supply an id for WorkOrderDetail.GetMany."); }
            List<WorkOrderDetail> items = new List<WorkOrderDetail>();
            foreach (int id in iD)
            {
                items.Add(repository.GetWorkOrderDetailByWorkOrderDetailID(id));

            }
            return items;
        }
        public List<WorkOrderDetail> GetAll()
        {
            return repository.GetAllFromWorkOrderDetail();
        }
        public WorkOrderDetail InsertOne(WorkOrderDetail domainObject)
        {
            // The caller gets back the very object it passed in, after Add has run on it.
            repository.Add(domainObject);
            return domainObject;
        }
        public List<WorkOrderDetail> InsertMany(List<WorkOrderDetail> domainObject)
        {
            // A new list holding the same references in input order. Each Add runs before the item
            // is appended, so if one Add throws, the earlier items are already added.
            List<WorkOrderDetail> returnItems = new List<WorkOrderDetail>();
            foreach (WorkOrderDetail item in domainObject)
            {
                repository.Add(item);
                returnItems.Add(item);
            }
            return returnItems;
        }
        public void UpdateOne(WorkOrderDetail domainObject)
        {
            repository.Save(domainObject);
        }
       

        public void UpdateMany(List<WorkOrderDetail> domainObject)
        {
            // One Save per item. An exception stops the loop with the earlier items already saved.
            foreach (WorkOrderDetail item in domainObject)
            {
                repository.Save(item);
            }
        }
        public void DeleteOne(WorkOrderDetail domainObject)
        {
            // Removal is keyed only on WorkOrderDetailID.
            repository.Remove(domainObject.WorkOrderDetailID);
        }
        public void DeleteMany(List<WorkOrderDetail> domainObject)
        {

            foreach (WorkOrderDetail item in domainObject)
            {
                repository.Remove(item.WorkOrderDetailID);
            }
        }

        public List<WorkOrderDetail> ProcessManyWorkOrderDetailXML(List<WorkOrderDetail> items)
        {
            // No line break follows the root tag, but each AppendLine adds one. An empty list
            // gives only the root tags.
            StringBuilder xml = new StringBuilder("<WorkOrderDetails>");
            foreach (WorkOrderDetail item in items)
            {

                xml.AppendLine("<WorkOrderDetail>");
                xml.AppendLine("<WorkOrderDetailID>" + item.WorkOrderDetailID.ToString() + "</WorkOrderDetailID>");

                xml.AppendLine("<WorkOrderID>" + item.WorkOrderID.ToString() + "</WorkOrderID>");

                // A null Cost or POAmount becomes an empty element. Set values are written with
                // the invariant culture, so 12.5 is written as 12.5 with a dot whatever the
                // thread's culture.
                if (item.Cost == null)
                { xml.AppendLine("<Cost></Cost>"); }
                else
                { xml.AppendLine("<Cost>" + item.Cost.Value.ToString(CultureInfo.InvariantCulture) + "</Cost>"); }

                if (item.CurrencyID == null)
                { xml.AppendLine("<CurrencyID></CurrencyID>"); }
                else
                { xml.AppendLine("<CurrencyID>" + item.CurrencyID.Value.ToString() + "</CurrencyID>"); }

                xml.AppendLine("<StatusID>" + item.StatusID.ToString() + "</StatusID>");


                // Text fields go through Global.ReplaceSepciaCharacterXML before being placed
                // inside their tags.
                xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");


                xml.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");


                xml.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");

                // Unlike the nullable numbers, a null date here is left out entirely, so the
                // element appears only when a value is set. The 12-hour format writes 14:05:09 as
                // 02:05:09 PM.
                if (item.CreatedOn != null)
                { xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }


                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.LastUpdatedOn != null)
                { xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }


                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");


                xml.AppendLine("<PerformedBy>" + Global.ReplaceSepciaCharacterXML(item.PerformedBy) + "</PerformedBy>");

                if (item.PerformedOn != null)
                { xml.AppendLine("<PerformedOn>" + item.PerformedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</PerformedOn>"); }

                // Active is a plain bool, so it is written as True or False.
                xml.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                if (item.Flags == null)
                { xml.AppendLine("<Flags></Flags>"); }
                else
                { xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }


                xml.AppendLine("<PONumber>" + Global.ReplaceSepciaCharacterXML(item.PONumber) + "</PONumber>");

                // PartID follows the numeric rule: an empty element when null, plain ToString
                // otherwise.
                if (item.PartID == null)
                { xml.AppendLine("<PartID></PartID>"); }
                else
                { xml.AppendLine("<PartID>" + item.PartID.Value.ToString() + "</PartID>"); }

                if (item.CancelledOn != null)
                { xml.AppendLine("<CancelledOn>" + item.CancelledOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CancelledOn>"); }


                xml.AppendLine("<CancelledBy>" + Global.ReplaceSepciaCharacterXML(item.CancelledBy) + "</CancelledBy>");


                xml.AppendLine("<ReceivedBy>" + Global.ReplaceSepciaCharacterXML(item.ReceivedBy) + "</ReceivedBy>");

                if (item.ReceivedOn != null)
                { xml.AppendLine("<ReceivedOn>" + item.ReceivedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ReceivedOn>"); }


                xml.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(item.Type) + "</Type>");

                if (item.POAmount == null)
                { xml.AppendLine("<POAmount></POAmount>"); }
                else
                { xml.AppendLine("<POAmount>" + item.POAmount.Value.ToString(CultureInfo.InvariantCulture) + "</POAmount>"); }


                xml.AppendLine("<POType>" + Global.ReplaceSepciaCharacterXML(item.POType) + "</POType>");


                xml.AppendLine("<AffectedMethods>" + Global.ReplaceSepciaCharacterXML(item.AffectedMethods) + "</AffectedMethods>");


                xml.AppendLine("<TaskToPerform>" + Global.ReplaceSepciaCharacterXML(item.TaskToPerform) + "</TaskToPerform>");


                xml.AppendLine("<AssignedTo>" + Global.ReplaceSepciaCharacterXML(item.AssignedTo) + "</AssignedTo>");


                xml.AppendLine("<AssignedBy>" + Global.ReplaceSepciaCharacterXML(item.AssignedBy) + "</AssignedBy>");

                if (item.AssignedOn != null)
                { xml.AppendLine("<AssignedOn>" + item.AssignedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</AssignedOn>"); }


                xml.AppendLine("<Problem>" + Global.ReplaceSepciaCharacterXML(item.Problem) + "</Problem>");


                xml.AppendLine("<Action>" + Global.ReplaceSepciaCharacterXML(item.Action) + "</Action>");


                xml.AppendLine("<TaskCategory>" + Global.ReplaceSepciaCharacterXML(item.TaskCategory) + "</TaskCategory>");
                // Null and empty ActionRequired both produce an empty element; only a non-empty
                // value is passed to the helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                { xml.AppendLine("<ActionRequired></ActionRequired>"); }
                else
                { xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }


                xml.AppendLine("</WorkOrderDetail>");

            }
            xml.AppendLine("</WorkOrderDetails>");
            // The full document goes to the repository in one call, and its result list is
            // returned as is.
            return repository.ProcessManyWorkOrderDetailXML(xml.ToString());
        }
        public List<WorkOrderDetail> Search(WCFSearchParameter domainObject)
        {
            // Positions are fixed: SearchObjects needs 3 entries, SearchInts 21 and SearchStrings
            // 15. SearchObjects[0] and [2] are unboxed to decimal?, so a boxed int or double there
            // throws InvalidCastException, while null gives a null decimal?.
            decimal? p0 = ((decimal?)(domainObject.SearchObjects[0]));
            bool? p1 = ((bool?)(domainObject.SearchObjects[1]));
            decimal? p2 = ((decimal?)(domainObject.SearchObjects[2]));
            int? p3 = domainObject.SearchInts[0];
            int? p4 = domainObject.SearchInts[1];
            int? p5 = domainObject.SearchInts[2];
            int? p6 = domainObject.SearchInts[3];
            int? p7 = domainObject.SearchInts[4];
            int? p8 = domainObject.SearchInts[5];
            int? p9 = domainObject.SearchInts[6];
            int? p10 = domainObject.SearchInts[7];
            int? p11 = domainObject.SearchInts[8];
            int? p12 = domainObject.SearchInts[9];
            int? p13 = domainObject.SearchInts[10];
            int? p14 = domainObject.SearchInts[11];
            int? p15 = domainObject.SearchInts[12];
            int? p16 = domainObject.SearchInts[13];
            int? p17 = domainObject.SearchInts[14];
            int? p18 = domainObject.SearchInts[15];
            int? p19 = domainObject.SearchInts[16];
            int? p20 = domainObject.SearchInts[17];
            int? p21 = domainObject.SearchInts[18];
            int? p22 = domainObject.SearchInts[19];
            int? p23 = domainObject.SearchInts[20];
            // SearchStrings[0] to [13] are each used together with the matching int from
            // SearchInts[5] onward. SearchStrings[14] is used on its own.
            string p25 = domainObject.SearchStrings[0];
            string p26 = domainObject.SearchStrings[1];
            string p27 = domainObject.SearchStrings[2];
            string p28 = domainObject.SearchStrings[3];
            string p29 = domainObject.SearchStrings[4];
            string p30 = domainObject.SearchStrings[5];
            string p31 = domainObject.SearchStrings[6];
            string p32 = domainObject.SearchStrings[7];
            string p33 = domainObject.SearchStrings[8];
            string p34 = domainObject.SearchStrings[9];
            string p35 = domainObject.SearchStrings[10];
            string p36 = domainObject.SearchStrings[11];
            string p37 = domainObject.SearchStrings[12];
            string p38 = domainObject.SearchStrings[13];
            string p39 = domainObject.SearchStrings[14];
            // SearchInts[5] to [18] are paired in order with SearchStrings[0] to [13] through
            // SearchHelper.StringOp; for example, SearchInts[5] goes with SearchStrings[0].
            // SearchInts[19], SearchInts[20] and SearchStrings[14] are passed through unchanged at
            // the end. The remaining values are placed in the repository's parameter order, not
            // the order they were read.
            return repository.GetWorkOrderDetailSearch(p3, p0, p4, p5, SearchHelper.StringOp(p8, p25), SearchHelper.StringOp(p9, p26), SearchHelper.StringOp(p10, p27), SearchHelper.StringOp(p11, p28), p1, p6, SearchHelper.StringOp(p12, p29), p7, SearchHelper.StringOp(p13, p30), p2, SearchHelper.StringOp(p14, p31), SearchHelper.StringOp(p15, p32), SearchHelper.StringOp(p16, p33), SearchHelper.StringOp(p17, p34), SearchHelper.StringOp(p18, p35), SearchHelper.StringOp(p19, p36), SearchHelper.StringOp(p20, p37), SearchHelper.StringOp(p21, p38), p22, p23, p39);
        }
        #endregion
    }
}
