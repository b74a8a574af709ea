/*
 * Provides read, insert, update, delete, search and bulk-XML access to job tracking detail
 * records, keyed by long IDs, through one static repository created once for the class. The list
 * methods make one repository call per element, in input order. The XML method writes all records
 * into one XML string and returns the repository's list for that single call. Search maps a
 * positional parameter object onto the repository's search arguments.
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
    public class WorkCenterJobTrackingDetailDataController : IDALDataBigIntController<WorkCenterJobTrackingDetail>
    {
        /// <summary>
        /// Shared by every instance and thread using this class.
        /// </summary>
        private static WorkCenterJobTrackingDetailRepository repository;

        static WorkCenterJobTrackingDetailDataController()
        {
            // Runs once before first use; if it throws, the class is unusable and later calls fail
            // with TypeInitializationException.
            repository = new WorkCenterJobTrackingDetailRepository("Oblavan");
        }

        public WorkCenterJobTrackingDetail GetOne(long iD)
        {
            return repository.GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailID(iD);
        }

        public List<WorkCenterJobTrackingDetail> GetMany(List<long> iD)
        {
            // Only null is refused; an empty list returns an empty list.
            if (iD == null)
            {
                throw (new Exception("You must supply an id for WorkCenterJobTrackingDetail.GetMany."));
            }
            List<WorkCenterJobTrackingDetail> outList = new List<WorkCenterJobTrackingDetail>();
            // Results follow input order, and a duplicate ID gives a duplicate entry.
            foreach (long i in iD)
            {
                outList.Add(repository.GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailID(i));
            }
            return outList;
        }

        public List<WorkCenterJobTrackingDetail> GetAll()
        {
            return repository.GetAllFromWorkCenterJobTrackingDetail();
        }

        public WorkCenterJobTrackingDetail InsertOne(WorkCenterJobTrackingDetail domainObject)
        {
            repository.Add(domainObject);
            // Returns the argument itself, as left by Add.
            return domainObject;
        }

        public List<WorkCenterJobTrackingDetail> InsertMany(List<WorkCenterJobTrackingDetail> domainObject)
        {
            List<WorkCenterJobTrackingDetail> outList = new List<WorkCenterJobTrackingDetail>();
            // No rollback here: items added before a failing Add stay added.
            foreach (WorkCenterJobTrackingDetail wcjtd in domainObject)
            {
                repository.Add(wcjtd);
                outList.Add(wcjtd);
            }
            return outList;
        }

        public void UpdateOne(WorkCenterJobTrackingDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkCenterJobTrackingDetail> domainObject)
        {
            foreach (WorkCenterJobTrackingDetail wcjtd in domainObject)
            {
                repository.Save(wcjtd);
            }
        }

        public void DeleteOne(WorkCenterJobTrackingDetail domainObject)
        {
            // Only WorkCenterJobTrackingDetailID is used.
            repository.Remove(domainObject.WorkCenterJobTrackingDetailID);
        }

        public void DeleteMany(List<WorkCenterJobTrackingDetail> domainObject)
        {
            foreach (WorkCenterJobTrackingDetail wcjtd in domainObject)
            {
                repository.Remove(wcjtd.WorkCenterJobTrackingDetailID);
            }
        }

        public List<WorkCenterJobTrackingDetail> ProcessManyWorkCenterJobTrackingDetailXML(List<WorkCenterJobTrackingDetail> items)
        {
            // An empty item list yields just the root tags, with the first child starting on the
            // root tag's line.
            var sb = new System.Text.StringBuilder("<WorkCenterJobTrackingDetails>");
            foreach (var item in items)
            {
                sb.AppendLine("<WorkCenterJobTrackingDetail>");
                sb.AppendLine("<WorkCenterJobTrackingDetailID>" + item.WorkCenterJobTrackingDetailID.ToString() + "</WorkCenterJobTrackingDetailID>");
                sb.AppendLine("<WorkCenterJobTrackingID>" + item.WorkCenterJobTrackingID.ToString() + "</WorkCenterJobTrackingID>");
                sb.AppendLine("<StatusID>" + item.StatusID.ToString() + "</StatusID>");
                sb.AppendLine("<IsValid>" + item.IsValid.ToString() + "</IsValid>");
                // Null Flags becomes an empty element, so every record has the same children.
                if (item.Flags == null) { sb.AppendLine("<Flags></Flags>"); } else { sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");}
                // Uses a 12-hour clock with an AM/PM marker from the invariant culture, e.g.
                // "2024-03-03 02:05:09 PM".
                if (item.UpdatedOn == null) { sb.AppendLine("<UpdatedOn></UpdatedOn>"); } else { sb.AppendLine("<UpdatedOn>" + item.UpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</UpdatedOn>");}
                sb.AppendLine("<UpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.UpdatedBy) + "</UpdatedBy>");
                // Null and "" both produce an empty element; other text goes through
                // Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(item.ActionRequired)) { sb.AppendLine("<ActionRequired></ActionRequired>"); } else { sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");}
                sb.AppendLine("</WorkCenterJobTrackingDetail>");
            }
            sb.AppendLine("</WorkCenterJobTrackingDetails>");
            return repository.ProcessManyWorkCenterJobTrackingDetailXML(sb.ToString());
        }        

        public List<WorkCenterJobTrackingDetail> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool, or the cast throws
            // InvalidCastException.
            System.Boolean? IsValid = (System.Boolean?)domainObject.SearchObjects[0];
            int? intWorkCenterJobTrackingDetailID = domainObject.SearchInts[0];
            int? intWorkCenterJobTrackingID = domainObject.SearchInts[1];
            int? intStatusID = domainObject.SearchInts[2];
            string ActionRequired = domainObject.SearchStrings[0];
            // IDs are read from both SearchInts[0..1] and SearchBigInts[0..1], and each local goes
            // to its own repository argument; missing slots throw.
            long? WorkCenterJobTrackingDetailID = domainObject.SearchBigInts[0];
            long? WorkCenterJobTrackingID = domainObject.SearchBigInts[1];

            // No value here goes through SearchHelper.StringOp; all seven filters reach the
            // repository as read.
            return repository.GetWorkCenterJobTrackingDetailSearch(WorkCenterJobTrackingDetailID, WorkCenterJobTrackingID, intWorkCenterJobTrackingDetailID, IsValid, intWorkCenterJobTrackingID, intStatusID, ActionRequired);
        }
    }
}
