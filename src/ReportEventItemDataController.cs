/*
 * Gives ReportEventItem records the standard data-access operations through one static
 * ReportEventItemRepository, plus a lookup of many items from an XML list of ids filtered on a
 * chosen column. Single and batch reads, inserts, updates and deletes make one repository call per
 * item. ProcessManyReportEventItemXML turns a list into one XML document for a single repository
 * call, and Search maps fixed WCFSearchParameter slots onto the repository's search arguments.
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
    /// Data controller for ReportEventItem records, backed by one static "Oblavan" repository.
    /// </summary>
    public class ReportEventItemDataController : IDALDataController<ReportEventItem>
    {
        #region Properties
        private static ReportEventItemRepository repository;

        #endregion

        #region Contructor
        static ReportEventItemDataController()
        {
            repository = new ReportEventItemRepository("Oblavan");
        }

        #endregion

        #region DAL Data Methods
        public ReportEventItem GetOne(int iD)
        {
            return repository.GetReportEventItemByReportEventItemID(iD);
        }

        /// <summary>
        /// Null throws; an empty list gives an empty result. One lookup per id, in input order,
        /// with duplicates kept.
        /// </summary>
        public List<ReportEventItem> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for ReportEventItem.GetMany."); }
            List<ReportEventItem> lst = new List<ReportEventItem>();
            foreach (int id in iD) { lst.Add(repository.GetReportEventItemByReportEventItemID(id)); }
            return lst;
        }

        /// <summary>
        /// Get List of ReportEventItems 
        /// 
        /// These results are filtered by the Column supplied in FieldName
        ///  
        /// </summary>
        /// <param name="strXMLIDs"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public List<ReportEventItem> GetManyByIDs(string strXMLIDs, ReportEventItemGetMany FieldName)
        {
            // Null and empty strings are both rejected before any repository call; the content of
            // the XML itself is not checked here.
            if (String.IsNullOrEmpty(strXMLIDs)) { throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS."); }
            // ToString turns the enum into its member name, so the repository receives the column
            // choice as text rather than a number; a value outside the defined members would
            // arrive as digits.
            return repository.GetManyReportEventItemByIDs(strXMLIDs, FieldName.ToString());
        }

        public List<ReportEventItem> GetAll()
        {
            return repository.GetAllFromReportEventItem();
        }

        /// <summary>
        /// Returns the instance it was given, not a new read.
        /// </summary>
        public ReportEventItem InsertOne(ReportEventItem domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// One Add per item; if an Add throws, earlier items are already added and no list is
        /// returned.
        /// </summary>
        public List<ReportEventItem> InsertMany(List<ReportEventItem> domainObject)
        {
            List<ReportEventItem> newObjectList = new List<ReportEventItem>();
            foreach (ReportEventItem domainItem in domainObject)
            {
                repository.Add(domainItem);
                newObjectList.Add(domainItem);
            }
            return newObjectList;
        }

        public void UpdateOne(ReportEventItem domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ReportEventItem> domainObject)
        {
            foreach (ReportEventItem domainItem in domainObject)
            { repository.Save(domainItem); }
        }

        /// <summary>
        /// Only ReportEventItemID is read to pick the record to remove.
        /// </summary>
        public void DeleteOne(ReportEventItem domainObject)
        {
            repository.Remove(domainObject.ReportEventItemID);
        }

        public void DeleteMany(List<ReportEventItem> domainObject)
        {
            foreach (ReportEventItem domainItem in domainObject)
            { repository.Remove(domainItem.ReportEventItemID); }
        }


        /// <summary>
        /// Builds one XML document for the whole list and returns the repository's result for it.
        /// </summary>
        public List<ReportEventItem> ProcessManyReportEventItemXML(List<ReportEventItem> items)
        {
            // The root start tag has no trailing newline, so the first item element sits on its
            // line; an empty list yields only the root start and end tags.
            StringBuilder xml = new StringBuilder("<ReportEventItems>");
            foreach (ReportEventItem x in items)
            {
                xml.AppendLine("<ReportEventItem>");
                xml.AppendLine("<ReportEventItemID>" + x.ReportEventItemID.ToString() + "</ReportEventItemID>");
                // ReportEventID and ReportBatchEventID are written without a HasValue check, so
                // they always have content.
                xml.AppendLine("<ReportEventID>" + x.ReportEventID.ToString() + "</ReportEventID>");
                xml.AppendLine("<ReportBatchEventID>" + x.ReportBatchEventID.ToString() + "</ReportBatchEventID>");
                xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(x.BelongsTo) + "</BelongsTo>");
                // Missing nullable values become empty elements, keeping one element per field in
                // every record.
                if (!x.RecordID.HasValue) { xml.AppendLine("<RecordID></RecordID>"); }
                else { xml.AppendLine("<RecordID>" + x.RecordID.Value.ToString() + "</RecordID>"); }
                if (!x.Flags.HasValue) { xml.AppendLine("<Flags></Flags>"); }
                else { xml.AppendLine("<Flags>" + x.Flags.Value.ToString() + "</Flags>"); }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(x.CreatedBy) + "</CreatedBy>");
                // Dates use a 12-hour clock with an invariant-culture AM/PM marker: 14:05 on 3 Jan
                // 2020 becomes 2020-01-03 02:05:00 PM.
                if (!x.CreatedOn.HasValue) { xml.AppendLine("<CreatedOn></CreatedOn>"); }
                else { xml.AppendLine("<CreatedOn>" + x.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(x.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!x.LastUpdatedOn.HasValue) { xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else { xml.AppendLine("<LastUpdatedOn>" + x.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                // ActionRequired is passed through ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(x.ActionRequired)) { xml.AppendLine("<ActionRequired></ActionRequired>"); }
                else { xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(x.ActionRequired) + "</ActionRequired>"); }
                xml.AppendLine("</ReportEventItem>");
            }
            xml.AppendLine("</ReportEventItems>");
            return repository.ProcessManyReportEventItemXML(xml.ToString());
        }


        #endregion

        #region Searches
        /// <summary>
        /// Reads seven ints, two strings and one long from fixed slots; a shorter collection makes
        /// the indexing throw.
        /// </summary>
        public List<ReportEventItem> Search(WCFSearchParameter domainObject)
        {
            int? ReportEventID = domainObject.SearchInts[0];
            int? ReportBatchEventID = domainObject.SearchInts[1];
            int? RecordID = domainObject.SearchInts[2];
            int? Flags = domainObject.SearchInts[3];
            int? CreatedByID = domainObject.SearchInts[4];
            int? LastUpdatedByID = domainObject.SearchInts[5];
            int? ReportEventItemID = domainObject.SearchInts[6];
            string BelongsTo = domainObject.SearchStrings[0];
            string DictionaryName = domainObject.SearchStrings[1];
            // SelectedSamples is read from SearchBigInts as a long and passed fifth in the search
            // call.
            long? SelectedSamples = domainObject.SearchBigInts[0];
            // CreatedByID is only sent combined with BelongsTo through SearchHelper.StringOp;
            // DictionaryName and the other ids go through unchanged.
            return repository.GetReportEventItemSearch(
                ReportEventID
                , ReportBatchEventID
                , RecordID
                , SearchHelper.StringOp(CreatedByID, BelongsTo)
                , SelectedSamples
                , Flags
                , LastUpdatedByID
                , ReportEventItemID
                , DictionaryName
            );
        }
        #endregion
    }
}
