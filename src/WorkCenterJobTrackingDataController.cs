/*
 * Provides read, insert, update, delete, search and bulk-XML access to work center job tracking
 * records, keyed by long IDs, by forwarding every call to one static repository created once for
 * the class. Single-item methods make one repository call. The list methods loop in input order
 * with one call per element. The XML method writes each record's fields as child elements under
 * one root and sends that text in a single repository call. Search maps positional filter slots
 * onto the repository's search arguments.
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
    public class WorkCenterJobTrackingDataController : IDALDataBigIntController<WorkCenterJobTracking>
    {
        /// <summary>
        /// Static, so the repository and any state it holds are shared by every instance and thread
        /// using this class.
        /// </summary>
        private static WorkCenterJobTrackingRepository repository;

        static WorkCenterJobTrackingDataController()
        {
            // Runs once before first use; a throw here makes later uses of the class fail with
            // TypeInitializationException.
            repository = new WorkCenterJobTrackingRepository("Oblavan");
        }

        public WorkCenterJobTracking GetOne(long iD)
        {
            return repository.GetWorkCenterJobTrackingByWorkCenterJobTrackingID(iD);
        }

        public List<WorkCenterJobTracking> GetMany(List<long> iD)
        {
            // Only null is refused; an empty ID list yields an empty result.
            if (iD == null)
            {
                throw (new Exception("You must supply an id for WorkCenterJobTracking.GetMany."));
            }
            List<WorkCenterJobTracking> outList = new List<WorkCenterJobTracking>();
            // One lookup per ID, in input order, so [3, 3] produces two entries for the same ID.
            foreach (long i in iD)
            {
                outList.Add(repository.GetWorkCenterJobTrackingByWorkCenterJobTrackingID(i));
            }
            return outList;
        }

        public List<WorkCenterJobTracking> GetAll()
        {
            return repository.GetAllFromWorkCenterJobTracking();
        }

        public WorkCenterJobTracking InsertOne(WorkCenterJobTracking domainObject)
        {
            repository.Add(domainObject);
            // Returns the caller's own instance after Add, so any state Add set on it is visible
            // to the caller.
            return domainObject;
        }

        public List<WorkCenterJobTracking> InsertMany(List<WorkCenterJobTracking> domainObject)
        {
            List<WorkCenterJobTracking> outList = new List<WorkCenterJobTracking>();
            // Items are added one by one; if Add throws part-way, earlier items stay added and the
            // exception propagates.
            foreach (WorkCenterJobTracking wcjt in domainObject)
            {
                repository.Add(wcjt);
                outList.Add(wcjt);
            }
            return outList;
        }

        public void UpdateOne(WorkCenterJobTracking domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkCenterJobTracking> domainObject)
        {
            foreach (WorkCenterJobTracking wcjt in domainObject)
            {
                // Saves run in list order, and a failure leaves earlier saves in place.
                repository.Save(wcjt);
            }
        }

        public void DeleteOne(WorkCenterJobTracking domainObject)
        {
            // Only WorkCenterJobTrackingID is read from the object.
            repository.Remove(domainObject.WorkCenterJobTrackingID);
        }

        public void DeleteMany(List<WorkCenterJobTracking> domainObject)
        {
            foreach (WorkCenterJobTracking wcjt in domainObject)
            {
                repository.Remove(wcjt.WorkCenterJobTrackingID);
            }
        }

        public List<WorkCenterJobTracking> ProcessManyWorkCenterJobTrackingXML(List<WorkCenterJobTracking> items)
        {
            // The root tag is written without a newline, and an empty item list produces only the
            // root pair.
            var sb = new System.Text.StringBuilder("<WorkCenterJobTrackings>");
            foreach (var item in items)
            {
                sb.AppendLine("<WorkCenterJobTracking>");
                sb.AppendLine("<WorkCenterJobTrackingID>" + item.WorkCenterJobTrackingID.ToString() + "</WorkCenterJobTrackingID>");
                sb.AppendLine("<WorkCenterTypeID>" + item.WorkCenterTypeID.ToString() + "</WorkCenterTypeID>");
                sb.AppendLine("<WorkCenterID>" + item.WorkCenterID.ToString() + "</WorkCenterID>");
                sb.AppendLine("<WorkCenterRoutingID>" + item.WorkCenterRoutingID.ToString() + "</WorkCenterRoutingID>");
                sb.AppendLine("<AnalysisLocationID>" + item.AnalysisLocationID.ToString() + "</AnalysisLocationID>");
                sb.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                // ConnectingString is passed through Global.ReplaceSepciaCharacterXML before going
                // between tags, while the numeric fields above are written with ToString.
                sb.AppendLine("<ConnectingString>" + Global.ReplaceSepciaCharacterXML(item.ConnectingString) + "</ConnectingString>");
                sb.AppendLine("<Sequence>" + item.Sequence.ToString() + "</Sequence>");
                // bool.ToString writes "True" or "False".
                sb.AppendLine("<IsValid>" + item.IsValid.ToString() + "</IsValid>");
                // Null Flags becomes an empty element, keeping the same set and order of children
                // in every record.
                if (item.Flags == null) { sb.AppendLine("<Flags></Flags>"); } else { sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");}
                // Uses a 12-hour clock with an invariant-culture AM/PM marker, e.g. 14:05 becomes
                // "02:05:00 PM".
                if (item.LastUpdatedOn == null) { sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else { sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");}
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.CreatedOn == null) { sb.AppendLine("<CreatedOn></CreatedOn>"); } else { sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");}
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Both null and "" produce an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired)) { sb.AppendLine("<ActionRequired></ActionRequired>"); } else { sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");}
                sb.AppendLine("</WorkCenterJobTracking>");
            }
            sb.AppendLine("</WorkCenterJobTrackings>");
            return repository.ProcessManyWorkCenterJobTrackingXML(sb.ToString());
        }        

        public List<WorkCenterJobTracking> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool, or the cast throws
            // InvalidCastException; the indexes below must match how the caller filled each
            // collection.
            System.Boolean? IsValid = (System.Boolean?)domainObject.SearchObjects[0];
            int? intWorkCenterTypeID = domainObject.SearchInts[0];
            int? intWorkCenterID = domainObject.SearchInts[1];
            int? intWorkCenterRoutingID = domainObject.SearchInts[2];
            int? intAnalysisLocationID = domainObject.SearchInts[3];
            int? Sequence = domainObject.SearchInts[4];
            int? intFlags = domainObject.SearchInts[5];
            int? WorkCenterJobTrackingIDOp = domainObject.SearchInts[6];
            int? WorkCenterTypeIDOp = domainObject.SearchInts[7];
            string ConnectingString = domainObject.SearchStrings[0];
            string ActionRequired = domainObject.SearchStrings[1];
            // The two long filters, the record ID and JobID, come from SearchBigInts[0] and [1];
            // reading past the end throws.
            long? WorkCenterJobTrackingID = domainObject.SearchBigInts[0];
            long? JobID = domainObject.SearchBigInts[1];

            // ConnectingString is passed through SearchHelper.StringOp together with the int read
            // from SearchInts[5]; every other filter goes to the repository as read.
            return repository.GetWorkCenterJobTrackingSearch(WorkCenterJobTrackingID, intWorkCenterTypeID, intWorkCenterID, intWorkCenterRoutingID, intAnalysisLocationID, JobID, SearchHelper.StringOp(intFlags, ConnectingString), Sequence, IsValid, WorkCenterJobTrackingIDOp, WorkCenterTypeIDOp, ActionRequired);
        }
    }
}
