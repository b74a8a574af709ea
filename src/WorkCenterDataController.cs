/*
 * Provides read, insert, update, delete, search and bulk-XML access to work center records by
 * forwarding every call to one repository shared by all instances of the class. Single-item
 * methods make one repository call. The list methods loop over their input in order and make one
 * repository call per element. The XML method instead packs the whole list into one XML string and
 * makes a single repository call. Search unpacks a positional parameter object into the arguments
 * of the repository's search method.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;


namespace  BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the int-keyed controller interface, so IDs here are int, while the detail and
    /// tracking controllers use long IDs.
    /// </summary>
    public class WorkCenterDataController : IDALDataController<WorkCenter>
    {
        /// <summary>
        /// Static, so one repository instance serves every controller object and every thread using
        /// this class, and any state it keeps is shared.
        /// </summary>
        private static WorkCenterRepository repository;

        /// <summary>
        /// C# runs this once, before the first instance or static access, so the repository exists
        /// before any method can reach it. If the repository constructor throws, later uses of the
        /// class throw TypeInitializationException.
        /// </summary>
        static WorkCenterDataController()
        {
            repository = new WorkCenterRepository("Oblavan");
        }

        public WorkCenter GetOne(int iD)
        {
            return repository.GetWorkCenterByWorkCenterID(iD);
        }

        public List<WorkCenter> GetMany(List<int> iD)
        {
            // Only a null list is refused; an empty list passes and yields an empty result.
            if (iD == null)
            {
                throw (new Exception("You must supply an id for WorkCenter.GetMany."));
            }
            List<WorkCenter> outList = new List<WorkCenter>();
            // One lookup per ID in input order, so output matches input by position; a repeated ID
            // is looked up again, e.g. [5, 7, 5] gives three entries.
            foreach (int i in iD)
            {
                outList.Add(repository.GetWorkCenterByWorkCenterID(i));
            }
            return outList;
        }

        public List<WorkCenter> GetAll()
        {
            return repository.GetAllFromWorkCenter();
        }

        public WorkCenter InsertOne(WorkCenter domainObject)
        {
            repository.Add(domainObject);
            // Returns the same instance that was given to Add, not a reload, so the caller sees
            // whatever state Add left on it.
            return domainObject;
        }

        public List<WorkCenter> InsertMany(List<WorkCenter> domainObject)
        {
            List<WorkCenter> outList = new List<WorkCenter>();
            // Items are added one at a time with no rollback here: if Add throws on the third of
            // five, the first two stay added and the exception propagates.
            foreach (WorkCenter wc in domainObject)
            {
                repository.Add(wc);
                outList.Add(wc);
            }
            return outList;
        }

        public void UpdateOne(WorkCenter domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkCenter> domainObject)
        {
            foreach (WorkCenter wc in domainObject)
            {
                repository.Save(wc);
            }
        }

        public void DeleteOne(WorkCenter domainObject)
        {
            // Only WorkCenterID is read from the object.
            repository.Remove(domainObject.WorkCenterID);
        }

        public void DeleteMany(List<WorkCenter> domainObject)
        {
            foreach (WorkCenter wc in domainObject)
            {
                repository.Remove(wc.WorkCenterID);
            }
        }

        public List<WorkCenter> ProcessManyWorkCenterXML(List<WorkCenter> items)
        {
            // The root tag goes in without a line break, so the first WorkCenter tag follows it on
            // the same line; an empty list yields just the root pair.
            var sb = new System.Text.StringBuilder("<WorkCenters>");
            foreach (var item in items)
            {
                sb.AppendLine("<WorkCenter>");
                sb.AppendLine("<WorkCenterID>" + item.WorkCenterID.ToString() + "</WorkCenterID>");
                // String fields pass through Global.ReplaceSepciaCharacterXML before going between
                // tags, while numbers and booleans are written with ToString.
                sb.AppendLine("<WorkCenterName>" + Global.ReplaceSepciaCharacterXML(item.WorkCenterName) + "</WorkCenterName>");
                sb.AppendLine("<WorkCenterTypeID>" + item.WorkCenterTypeID.ToString() + "</WorkCenterTypeID>");
                sb.AppendLine("<Routing>" + Global.ReplaceSepciaCharacterXML(item.Routing) + "</Routing>");
                sb.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                // A null value becomes an empty element rather than being left out, so every
                // WorkCenter element has the same children in the same order.
                if (item.PreviousWorkCenterID == null) { sb.AppendLine("<PreviousWorkCenterID></PreviousWorkCenterID>"); } else { sb.AppendLine("<PreviousWorkCenterID>" + item.PreviousWorkCenterID.Value.ToString() + "</PreviousWorkCenterID>");}
                if (item.NextWorkCenterID == null) { sb.AppendLine("<NextWorkCenterID></NextWorkCenterID>"); } else { sb.AppendLine("<NextWorkCenterID>" + item.NextWorkCenterID.Value.ToString() + "</NextWorkCenterID>");}
                sb.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                if (item.Flags == null) { sb.AppendLine("<Flags></Flags>"); } else { sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");}
                // The "hh ... tt" pattern gives a 12-hour clock plus an AM/PM marker, e.g. 14:05:09
                // on 3 March 2024 becomes "2024-03-03 02:05:09 PM". The marker comes from the
                // invariant culture.
                if (item.LastUpdatedOn == null) { sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else { sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");}
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.CreatedOn == null) { sb.AppendLine("<CreatedOn></CreatedOn>"); } else { sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");}
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Invariant culture keeps '.' as the decimal separator, e.g. 2.5 is written "2.5"
                // even where the server culture would give "2,5".
                if (item.Capacity == null) { sb.AppendLine("<Capacity></Capacity>"); } else { sb.AppendLine("<Capacity>" + item.Capacity.Value.ToString(CultureInfo.InvariantCulture) + "</Capacity>");}
                // Both null and "" become an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired)) { sb.AppendLine("<ActionRequired></ActionRequired>"); } else { sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");}
                sb.AppendLine("</WorkCenter>");
            }
            sb.AppendLine("</WorkCenters>");
            return repository.ProcessManyWorkCenterXML(sb.ToString());
        }        

        public List<WorkCenter> Search(WCFSearchParameter domainObject)
        {
            // Filters are read by fixed position, so these indexes must match how the caller fills
            // SearchObjects, SearchInts and SearchStrings; reading past the end throws.
            // SearchObjects[0] must be null or a boxed bool, or the cast throws
            // InvalidCastException.
            System.Boolean? Active = (System.Boolean?)domainObject.SearchObjects[0];
            int? WorkCenterID = domainObject.SearchInts[0];
            int? intLocationID = domainObject.SearchInts[1];
            int? PreviousWorkCenterID = domainObject.SearchInts[2];
            int? intNextWorkCenterID = domainObject.SearchInts[3];
            int? intWorkCenterTypeID = domainObject.SearchInts[4];
            int? intFlags = domainObject.SearchInts[5];
            int? WorkCenterIDOp = domainObject.SearchInts[6];
            int? LocationIDOp = domainObject.SearchInts[7];
            int? PreviousWorkCenterIDOp = domainObject.SearchInts[8];
            int? NextWorkCenterIDOp = domainObject.SearchInts[9];
            string WorkCenterName = domainObject.SearchStrings[0];
            string strRouting = domainObject.SearchStrings[1];
            string ActionRequired = domainObject.SearchStrings[2];

            // Two operator/value pairs go through SearchHelper.StringOp; the other values reach
            // the repository as read.
            return repository.GetWorkCenterSearch(WorkCenterID, SearchHelper.StringOp(WorkCenterIDOp, WorkCenterName), intLocationID, SearchHelper.StringOp(LocationIDOp, strRouting), PreviousWorkCenterID, intNextWorkCenterID, intWorkCenterTypeID, Active, intFlags, PreviousWorkCenterIDOp, NextWorkCenterIDOp, ActionRequired);
        }
    }
}
