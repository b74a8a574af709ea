/*
 * Provides read, insert, update, delete, search and bulk-XML access to work center detail records,
 * whose IDs are long, through one static repository shared by every instance. The list methods
 * make one repository call per element, in input order. The XML method packs the whole list into
 * one XML string for a single repository call. Search turns a positional parameter object into the
 * arguments of the repository's search method.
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
    public class WorkCenterDetailDataController : IDALDataBigIntController<WorkCenterDetail>
    {
        private static WorkCenterDetailRepository repository;

        /// <summary>
        /// Runs once before first use, so every method sees the same repository; if it throws,
        /// later uses of the class fail with TypeInitializationException.
        /// </summary>
        static WorkCenterDetailDataController()
        {
            repository = new WorkCenterDetailRepository("Oblavan");
        }

        public WorkCenterDetail GetOne(long iD)
        {
            return repository.GetWorkCenterDetailByWorkCenterDetailID(iD);
        }

        public List<WorkCenterDetail> GetMany(List<long> iD)
        {
            // An empty list is allowed and returns an empty list; only null is refused.
            if (iD == null)
            {
                throw (new Exception("You must supply an id for WorkCenterDetail.GetMany."));
            }
            List<WorkCenterDetail> outList = new List<WorkCenterDetail>();
            // Output order follows input order, and a repeated ID produces a repeated entry.
            foreach (long i in iD)
            {
                outList.Add(repository.GetWorkCenterDetailByWorkCenterDetailID(i));
            }
            return outList;
        }

        public List<WorkCenterDetail> GetAll()
        {
            return repository.GetAllFromWorkCenterDetail();
        }

        public WorkCenterDetail InsertOne(WorkCenterDetail domainObject)
        {
            repository.Add(domainObject);
            // The argument itself is returned, not a copy read back from the repository.
            return domainObject;
        }

        public List<WorkCenterDetail> InsertMany(List<WorkCenterDetail> domainObject)
        {
            List<WorkCenterDetail> outList = new List<WorkCenterDetail>();
            // No rollback here: if Add fails on the third of five items, the first two remain
            // added and the exception propagates; a null list throws NullReferenceException.
            foreach (WorkCenterDetail wcd in domainObject)
            {
                repository.Add(wcd);
                outList.Add(wcd);
            }
            return outList;
        }

        public void UpdateOne(WorkCenterDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkCenterDetail> domainObject)
        {
            foreach (WorkCenterDetail wcd in domainObject)
            {
                // Same one-at-a-time behaviour as InsertMany: a failure part-way leaves earlier
                // saves in place.
                repository.Save(wcd);
            }
        }

        public void DeleteOne(WorkCenterDetail domainObject)
        {
            // Needs only WorkCenterDetailID from the object.
            repository.Remove(domainObject.WorkCenterDetailID);
        }

        public void DeleteMany(List<WorkCenterDetail> domainObject)
        {
            foreach (WorkCenterDetail wcd in domainObject)
            {
                repository.Remove(wcd.WorkCenterDetailID);
            }
        }

        public List<WorkCenterDetail> ProcessManyWorkCenterDetailXML(List<WorkCenterDetail> items)
        {
            // Child order inside each WorkCenterDetail element is fixed by the sequence of
            // AppendLine calls below, and an empty item list yields only the root tags.
            var sb = new System.Text.StringBuilder("<WorkCenterDetails>");
            foreach (var item in items)
            {
                sb.AppendLine("<WorkCenterDetail>");
                sb.AppendLine("<WorkCenterDetailID>" + item.WorkCenterDetailID.ToString() + "</WorkCenterDetailID>");
                sb.AppendLine("<WorkCenterDetailName>" + Global.ReplaceSepciaCharacterXML(item.WorkCenterDetailName) + "</WorkCenterDetailName>");
                sb.AppendLine("<WorkCenterID>" + item.WorkCenterID.ToString() + "</WorkCenterID>");
                sb.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(item.DigestCode) + "</DigestCode>");
                sb.AppendLine("<AnalysisCode>" + Global.ReplaceSepciaCharacterXML(item.AnalysisCode) + "</AnalysisCode>");
                // Null becomes an empty element; a value uses the invariant culture, so 12.75
                // stays "12.75" whatever the server culture.
                if (item.Capacity == null) { sb.AppendLine("<Capacity></Capacity>"); } else { sb.AppendLine("<Capacity>" + item.Capacity.Value.ToString(CultureInfo.InvariantCulture) + "</Capacity>");}
                if (item.Flags == null) { sb.AppendLine("<Flags></Flags>"); } else { sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");}
                // Uses a 12-hour clock with an AM/PM marker taken from the invariant culture, e.g.
                // "2024-03-03 02:05:09 PM".
                if (item.LastUpdatedOn == null) { sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else { sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");}
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.CreatedOn == null) { sb.AppendLine("<CreatedOn></CreatedOn>"); } else { sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");}
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Unlike the other string fields, ActionRequired is tested with IsNullOrEmpty
                // first, so both null and "" give an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired)) { sb.AppendLine("<ActionRequired></ActionRequired>"); } else { sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");}
                sb.AppendLine("</WorkCenterDetail>");
            }
            sb.AppendLine("</WorkCenterDetails>");
            return repository.ProcessManyWorkCenterDetailXML(sb.ToString());
        }        

        public List<WorkCenterDetail> Search(WCFSearchParameter domainObject)
        {
            // Slots are fixed: SearchInts[0..6], SearchStrings[0..3] and SearchBigInts[0] must all
            // exist, or indexing throws.
            int? intFlags = domainObject.SearchInts[0];
            int? WorkCenterDetailIDOp = domainObject.SearchInts[1];
            int? WorkCenterDetailNameOp = domainObject.SearchInts[2];
            int? WorkCenterIDOp = domainObject.SearchInts[3];
            int? DigestCodeOp = domainObject.SearchInts[4];
            int? AnalysisCodeOp = domainObject.SearchInts[5];
            int? CapacityOp = domainObject.SearchInts[6];
            string WorkCenterDetailName = domainObject.SearchStrings[0];
            string DigestCode = domainObject.SearchStrings[1];
            string AnalysisCode = domainObject.SearchStrings[2];
            string ActionRequired = domainObject.SearchStrings[3];
            long? WorkCenterDetailID = domainObject.SearchBigInts[0];

            // Three string values go through SearchHelper.StringOp together with an int from
            // SearchInts; the remaining values reach the repository as read.
            return repository.GetWorkCenterDetailSearch(WorkCenterDetailID, SearchHelper.StringOp(WorkCenterDetailNameOp, WorkCenterDetailName), intFlags, SearchHelper.StringOp(WorkCenterIDOp, DigestCode), SearchHelper.StringOp(DigestCodeOp, AnalysisCode), WorkCenterDetailIDOp, AnalysisCodeOp, CapacityOp, ActionRequired);
        }
    }
}
