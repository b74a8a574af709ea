/*
 * Gives ReportEvent records the standard data-access operations, each forwarded to one static
 * ReportEventRepository. Reads, inserts, updates and deletes make one repository call per item.
 * ProcessManyReportEventXML builds a single XML document from a list of events and passes it to
 * the repository in one call. Search maps positional WCFSearchParameter slots onto the
 * repository's search arguments, merging several int and string slots through
 * SearchHelper.StringOp.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller for ReportEvent records. All instances share one static "Oblavan" repository.
    /// </summary>
    public class ReportEventDataController : IDALDataController<ReportEvent>
    {
        #region Properties
        private static ReportEventRepository repository;

        #endregion

        #region Contructor
        static ReportEventDataController()
        {
            repository = new ReportEventRepository("Oblavan");
        }

        #endregion

        #region DAL Data Methods
        public ReportEvent GetOne(int iD)
        {
            return repository.GetReportEventByReportEventID(iD);
        }

        /// <summary>
        /// A null list throws; an empty list returns an empty list. Each id costs one repository
        /// call, and duplicate ids give duplicate entries in input order.
        /// </summary>
        public List<ReportEvent> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for ReportEvent.GetMany."); }
            List<ReportEvent> lst = new List<ReportEvent>();
            foreach (int id in iD) { lst.Add(repository.GetReportEventByReportEventID(id)); }
            return lst;
        }

        public List<ReportEvent> GetAll()
        {
            return repository.GetAllFromReportEvent();
        }

        /// <summary>
        /// Hands back the object it was given rather than re-reading it from the repository.
        /// </summary>
        public ReportEvent InsertOne(ReportEvent domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are sent one by one, so a failure part-way leaves earlier items already added and
        /// returns no list.
        /// </summary>
        public List<ReportEvent> InsertMany(List<ReportEvent> domainObject)
        {
            List<ReportEvent> newObjectList = new List<ReportEvent>();
            foreach (ReportEvent domainItem in domainObject)
            {
                repository.Add(domainItem);
                newObjectList.Add(domainItem);
            }
            return newObjectList;
        }

        public void UpdateOne(ReportEvent domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ReportEvent> domainObject)
        {
            foreach (ReportEvent domainItem in domainObject)
            { repository.Save(domainItem); }
        }

        /// <summary>
        /// Only ReportEventID is used to choose the record to remove.
        /// </summary>
        public void DeleteOne(ReportEvent domainObject)
        {
            repository.Remove(domainObject.ReportEventID);
        }

        public void DeleteMany(List<ReportEvent> domainObject)
        {
            foreach (ReportEvent domainItem in domainObject)
            { repository.Remove(domainItem.ReportEventID); }
        }


        /// <summary>
        /// One XML document covers the whole list; the repository's result list is returned as is.
        /// </summary>
        public List<ReportEvent> ProcessManyReportEventXML(List<ReportEvent> items)
        {
            // AppendLine is not used for the root start tag, so the first ReportEvent element
            // follows it on the same line. With an empty list the output is only the root start
            // and end tags.
            StringBuilder xml = new StringBuilder("<ReportEvents>");
            foreach (ReportEvent x in items)
            {
                xml.AppendLine("<ReportEvent>");
                xml.AppendLine("<ReportEventID>" + x.ReportEventID.ToString() + "</ReportEventID>");
                // ReportBatchEventID has no HasValue check and always gets content, while the
                // nullable ids below fall back to empty elements.
                xml.AppendLine("<ReportBatchEventID>" + x.ReportBatchEventID.ToString() + "</ReportBatchEventID>");
                // Title, Description and ReportType go through ReplaceSepciaCharacterXML with no
                // null check in this method.
                xml.AppendLine("<Title>" + Global.ReplaceSepciaCharacterXML(x.Title) + "</Title>");
                xml.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(x.Description) + "</Description>");
                xml.AppendLine("<ReportType>" + Global.ReplaceSepciaCharacterXML(x.ReportType) + "</ReportType>");
                if (!x.ReportingTemplateID.HasValue) { xml.AppendLine("<ReportingTemplateID></ReportingTemplateID>"); }
                else { xml.AppendLine("<ReportingTemplateID>" + x.ReportingTemplateID.Value.ToString() + "</ReportingTemplateID>"); }
                if (!x.EmailTemplateID.HasValue) { xml.AppendLine("<EmailTemplateID></EmailTemplateID>"); }
                else { xml.AppendLine("<EmailTemplateID>" + x.EmailTemplateID.Value.ToString() + "</EmailTemplateID>"); }
                // UseGlobal is written with no HasValue check, so this element always has content.
                xml.AppendLine("<UseGlobal>" + x.UseGlobal.ToString() + "</UseGlobal>");
                xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(x.BelongsTo) + "</BelongsTo>");
                if (!x.RecordID.HasValue) { xml.AppendLine("<RecordID></RecordID>"); }
                else { xml.AppendLine("<RecordID>" + x.RecordID.Value.ToString() + "</RecordID>"); }
                if (!x.JobReportsID.HasValue) { xml.AppendLine("<JobReportsID></JobReportsID>"); }
                else { xml.AppendLine("<JobReportsID>" + x.JobReportsID.Value.ToString() + "</JobReportsID>"); }
                if (!x.Flags.HasValue) { xml.AppendLine("<Flags></Flags>"); }
                else { xml.AppendLine("<Flags>" + x.Flags.Value.ToString() + "</Flags>"); }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(x.CreatedBy) + "</CreatedBy>");
                // The date format uses a 12-hour clock with an invariant-culture AM/PM marker. For
                // example, 14:05 is written as "02:05:00 PM".
                if (!x.CreatedOn.HasValue) { xml.AppendLine("<CreatedOn></CreatedOn>"); }
                else { xml.AppendLine("<CreatedOn>" + x.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(x.LastUpdatedBy) + "</LastUpdatedBy>");
                // A time just after midnight shows the 12-hour format at work: 00:30 on 3 Jan 2020
                // is written as 2020-01-03 12:30:00 AM.
                if (!x.LastUpdatedOn.HasValue) { xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else { xml.AppendLine("<LastUpdatedOn>" + x.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                // ActionRequired is emitted with the same special-character replacement used for the
                // other text fields.
                if (string.IsNullOrEmpty(x.ActionRequired)) { xml.AppendLine("<ActionRequired></ActionRequired>"); }
                else { xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(x.ActionRequired) + "</ActionRequired>"); }
                xml.AppendLine("</ReportEvent>");
            }
            xml.AppendLine("</ReportEvents>");
            return repository.ProcessManyReportEventXML(xml.ToString());
        }


        #endregion

        #region Searches
        /// <summary>
        /// Every value comes from a fixed slot: one object, eleven ints, five strings and one long.
        /// Callers must fill each collection to at least that length in this order, or the indexing
        /// throws.
        /// </summary>
        public List<ReportEvent> Search(WCFSearchParameter domainObject)
        {
            // A boxed bool or null is accepted; another type in this slot throws
            // InvalidCastException.
            bool? IsActive = (bool?)domainObject.SearchObjects[0];
            int? ReportBatchEventID = domainObject.SearchInts[0];
            int? BelongsToID = domainObject.SearchInts[1];
            int? ReportingTemplateID = domainObject.SearchInts[2];
            int? JobReportsID = domainObject.SearchInts[3];
            int? CustomerID = domainObject.SearchInts[4];
            int? LabID = domainObject.SearchInts[5];
            int? CurrentJobID = domainObject.SearchInts[6];
            int? SelectedContainerID = domainObject.SearchInts[7];
            int? SelectedSynOptID = domainObject.SearchInts[8];
            int? CreatedByID = domainObject.SearchInts[9];
            int? LastUpdatedByID = domainObject.SearchInts[10];
            string Title = domainObject.SearchStrings[0];
            string Description = domainObject.SearchStrings[1];
            string ReportType = domainObject.SearchStrings[2];
            string SelectedSamples = domainObject.SearchStrings[3];
            string NextReportNumbers = domainObject.SearchStrings[4];
            long? RecordID = domainObject.SearchBigInts[0];
            // LabID, CurrentJobID, SelectedContainerID and SelectedSynOptID never reach the
            // repository alone: they are paired through SearchHelper.StringOp with Title,
            // Description, ReportType and SelectedSamples in that order. NextReportNumbers and the
            // other ids pass unchanged.
            return repository.GetReportEventSearch(
                ReportBatchEventID
                , BelongsToID
                , SearchHelper.StringOp(LabID, Title)
                , SearchHelper.StringOp(CurrentJobID, Description)
                , SearchHelper.StringOp(SelectedContainerID, ReportType)
                , ReportingTemplateID
                , JobReportsID
                , IsActive
                , SearchHelper.StringOp(SelectedSynOptID, SelectedSamples)
                , RecordID
                , CustomerID
                , CreatedByID
                , LastUpdatedByID
                , NextReportNumbers
            );
        }
        #endregion
    }
}
