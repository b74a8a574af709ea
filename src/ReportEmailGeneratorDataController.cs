/*
 * Gives ReportEmailGenerator records their data-access operations by passing each call to one
 * static ReportEmailGeneratorRepository. Reads, inserts, updates and deletes loop over their
 * inputs and make one repository call per item, with no shared transaction in this code.
 * ProcessManyReportEmailGeneratorXML instead flattens a whole list into one XML string and hands
 * it to the repository in a single call. Search unpacks a WCFSearchParameter by fixed positions
 * and forwards the values to the repository's search method.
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
    public class ReportEmailGeneratorDataController : IDALDataController<ReportEmailGenerator>
    {
        #region Properties
        /// <summary>
        /// Shared by all instances and threads, and assigned by the static constructor before any
        /// member of the class is first used.
        /// </summary>
        private static ReportEmailGeneratorRepository repository;

        #endregion

        #region Contructor
        static ReportEmailGeneratorDataController()
        {
            // The repository is built once in the static constructor, so every controller instance
            // reads and writes through the same "Oblavan" repository.
            repository = new ReportEmailGeneratorRepository("Oblavan");
        }

        #endregion

        #region DAL Data Methods
        public ReportEmailGenerator GetOne(int iD)
        {
            return repository.GetReportEmailGeneratorByReportEmailGeneratorID(iD);
        }

        /// <summary>
        /// Looks up each id with its own repository call and keeps the input order, so [3, 3, 7]
        /// makes three calls and returns three entries, the first two for the same id.
        /// </summary>
        public List<ReportEmailGenerator> GetMany(List<int> iD)
        {
            // A null list is rejected here, while an empty list passes and yields an empty result.
            if (iD == null) { throw new Exception("You must supply an id for ReportEmailGenerator.GetMany."); }
            List<ReportEmailGenerator> lst = new List<ReportEmailGenerator>();
            foreach (int id in iD) { lst.Add(repository.GetReportEmailGeneratorByReportEmailGeneratorID(id)); }
            return lst;
        }

        public List<ReportEmailGenerator> GetAll()
        {
            return repository.GetAllFromReportEmailGenerator();
        }

        /// <summary>
        /// Returns the same object it handed to Add, not a fresh read from the repository.
        /// </summary>
        public ReportEmailGenerator InsertOne(ReportEmailGenerator domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Each item is added in its own call; if one Add throws, the earlier items have already
        /// been sent and no list is returned. A null list fails at the foreach.
        /// </summary>
        public List<ReportEmailGenerator> InsertMany(List<ReportEmailGenerator> domainObject)
        {
            List<ReportEmailGenerator> newObjectList = new List<ReportEmailGenerator>();
            foreach (ReportEmailGenerator domainItem in domainObject)
            {
                repository.Add(domainItem);
                newObjectList.Add(domainItem);
            }
            return newObjectList;
        }

        public void UpdateOne(ReportEmailGenerator domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ReportEmailGenerator> domainObject)
        {
            foreach (ReportEmailGenerator domainItem in domainObject)
            { repository.Save(domainItem); }
        }

        /// <summary>
        /// Only ReportEmailGeneratorID is read from the object, so an object carrying just the id
        /// is enough to choose the record to remove.
        /// </summary>
        public void DeleteOne(ReportEmailGenerator domainObject)
        {
            repository.Remove(domainObject.ReportEmailGeneratorID);
        }

        public void DeleteMany(List<ReportEmailGenerator> domainObject)
        {
            foreach (ReportEmailGenerator domainItem in domainObject)
            { repository.Remove(domainItem.ReportEmailGeneratorID); }
        }


        /// <summary>
        /// Serializes the whole batch into one XML document and lets the repository process it in
        /// one call; the list the repository builds from it is returned as is.
        /// </summary>
        public List<ReportEmailGenerator> ProcessManyReportEmailGeneratorXML(List<ReportEmailGenerator> items)
        {
            // The root start tag comes from the constructor with no newline after it, so the first
            // child element follows it on the same line; an empty list gives only the root start
            // and end tags.
            StringBuilder xml = new StringBuilder("<ReportEmailGenerators>");
            foreach (ReportEmailGenerator x in items)
            {
                xml.AppendLine("<ReportEmailGenerator>");
                xml.AppendLine("<ReportEmailGeneratorID>" + x.ReportEmailGeneratorID.ToString() + "</ReportEmailGeneratorID>");
                // Missing nullable values are written as empty elements rather than left out, so
                // every record carries the same set of elements.
                if (!x.OblavanSchedulerID.HasValue) { xml.AppendLine("<OblavanSchedulerID></OblavanSchedulerID>"); }
                else { xml.AppendLine("<OblavanSchedulerID>" + x.OblavanSchedulerID.Value.ToString() + "</OblavanSchedulerID>"); }
                if (!x.Active.HasValue) { xml.AppendLine("<Active></Active>"); }
                else { xml.AppendLine("<Active>" + x.Active.Value.ToString() + "</Active>"); }
                // Text fields are passed to ReplaceSepciaCharacterXML with no null or empty check
                // in this method, unlike ActionRequired below.
                xml.AppendLine("<Emails>" + Global.ReplaceSepciaCharacterXML(x.Emails) + "</Emails>");
                xml.AppendLine("<ReportSetting>" + Global.ReplaceSepciaCharacterXML(x.ReportSetting) + "</ReportSetting>");
                xml.AppendLine("<FrequencySetting>" + Global.ReplaceSepciaCharacterXML(x.FrequencySetting) + "</FrequencySetting>");
                xml.AppendLine("<ExecutedBy>" + Global.ReplaceSepciaCharacterXML(x.ExecutedBy) + "</ExecutedBy>");
                // "hh" is a 12-hour clock, and "tt" is the AM/PM marker of the invariant culture.
                // For example, 14:05 on 3 Jan 2020 is written "2020-01-03 02:05:00 PM".
                if (!x.ExecutedOn.HasValue) { xml.AppendLine("<ExecutedOn></ExecutedOn>"); }
                else { xml.AppendLine("<ExecutedOn>" + x.ExecutedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ExecutedOn>"); }
                if (!x.StartDateTime.HasValue) { xml.AppendLine("<StartDateTime></StartDateTime>"); }
                else { xml.AppendLine("<StartDateTime>" + x.StartDateTime.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</StartDateTime>"); }
                if (!x.EndDateTime.HasValue) { xml.AppendLine("<EndDateTime></EndDateTime>"); }
                else { xml.AppendLine("<EndDateTime>" + x.EndDateTime.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</EndDateTime>"); }
                if (!x.Flags.HasValue) { xml.AppendLine("<Flags></Flags>"); }
                else { xml.AppendLine("<Flags>" + x.Flags.Value.ToString() + "</Flags>"); }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(x.CreatedBy) + "</CreatedBy>");
                if (!x.CreatedOn.HasValue) { xml.AppendLine("<CreatedOn></CreatedOn>"); }
                else { xml.AppendLine("<CreatedOn>" + x.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(x.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!x.LastUpdatedOn.HasValue) { xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else { xml.AppendLine("<LastUpdatedOn>" + x.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                // ActionRequired goes through ReplaceSepciaCharacterXML, like the other
                // string fields. Null and empty both produce an empty element.
                if (string.IsNullOrEmpty(x.ActionRequired)) { xml.AppendLine("<ActionRequired></ActionRequired>"); }
                else { xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(x.ActionRequired) + "</ActionRequired>"); }
                xml.AppendLine("</ReportEmailGenerator>");
            }
            xml.AppendLine("</ReportEmailGenerators>");
            return repository.ProcessManyReportEmailGeneratorXML(xml.ToString());
        }


        #endregion

        #region Searches
        /// <summary>
        /// Reads search values by fixed position, so callers must fill SearchObjects, SearchInts
        /// and SearchStrings in exactly this layout; a shorter collection makes the indexing throw.
        /// </summary>
        public List<ReportEmailGenerator> Search(WCFSearchParameter domainObject)
        {
            // The cast accepts a boxed bool or null; any other object type in this slot throws
            // InvalidCastException.
            bool? InActive = (bool?)domainObject.SearchObjects[0];
            int? OblavanScheduleID = domainObject.SearchInts[0];
            int? ExecutedByID = domainObject.SearchInts[1];
            int? CreatedByID = domainObject.SearchInts[2];
            int? LastUpdatedByID = domainObject.SearchInts[3];
            string Emails = domainObject.SearchStrings[0];
            // The arguments go in the repository's order, not the order they were read:
            // OblavanScheduleID first, then InActive.
            return repository.GetReportEmailGeneratorSearch(
                OblavanScheduleID
                , InActive
                , ExecutedByID
                , CreatedByID
                , LastUpdatedByID
                , Emails

            );
        }
        #endregion
    }
}
