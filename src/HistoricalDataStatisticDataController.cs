/*
 * Gives callers read, insert, update, delete, bulk-XML and search access to
 * HistoricalDataStatistic records by forwarding each call to one shared repository. List
 * operations make the same repository call once per item, in list order, with no batching or
 * transaction shown here. ProcessManyHistoricalDataStatisticXML instead turns a whole list into
 * one XML string, makes a single repository call and returns whatever list the repository
 * produces. Search unpacks positional slots of a WCFSearchParameter into typed values. It passes
 * them, some combined through SearchHelper.StringOp, to the repository search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using System.Security.Cryptography;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements IDALDataBigIntController for HistoricalDataStatistic, so keys are long. It holds
    /// no instance state, so every instance behaves the same and all of them share the one static
    /// repository.
    /// </summary>
    public class HistoricalDataStatisticDataController : IDALDataBigIntController<HistoricalDataStatistic>
    {
        /// <summary>
        /// Set by the static constructor and never reassigned in this class. Every method reads it
        /// with no locking here, so concurrent callers reach the same repository object at the same
        /// time.
        /// </summary>
        private static HistoricalDataStatisticRepository repository;
        /// <summary>
        /// The static constructor runs once per AppDomain, so every instance and thread uses the
        /// same repository, built for "Oblavan".
        /// </summary>
        static HistoricalDataStatisticDataController()
        {
            repository = new HistoricalDataStatisticRepository("Oblavan");
        }

        #region Domain Object Specific Methods

        public HistoricalDataStatistic GetOne(long iD)
        {
            // The repository's result is returned unchanged, so what an unknown key yields is
            // decided by the repository, not here.
            return repository.GetHistoricalDataStatisticByHistoricalDataStatisticID(iD);
        }

        public List<HistoricalDataStatistic> GetMany(List<long> iD)
        {
            // A null list throws. An empty list returns an empty list without calling the
            // repository.
            if (iD == null)
                throw new Exception("You must supply an id for HistoricalDataStatistic.GetMany.");

            List<HistoricalDataStatistic> myHistoricalDataStatistics = new List<HistoricalDataStatistic>();

            // There is one lookup per key, and results keep key order. Duplicates such as [5, 5]
            // cause two lookups and two entries in the result.
            foreach (long myKey in iD)
                myHistoricalDataStatistics.Add(repository.GetHistoricalDataStatisticByHistoricalDataStatisticID(myKey));

            return myHistoricalDataStatistics;
        }

        public List<HistoricalDataStatistic> GetAll()
        {
            return repository.GetAllFromHistoricalDataStatistic();
        }

        #endregion

        #region Base Domain Object Controller Methods

        public HistoricalDataStatistic InsertOne(HistoricalDataStatistic domainObject)
        {
            repository.Add(domainObject);
            // Returns the same reference that was passed in, so any change the repository makes to
            // the object during Add is visible to the caller.
            return domainObject;
        }

        public List<HistoricalDataStatistic> InsertMany(List<HistoricalDataStatistic> domainObject)
        {
             List<HistoricalDataStatistic> myItems = new List<HistoricalDataStatistic>();
             // Items are added one at a time in list order. If Add throws partway, earlier items
             // have already been added and nothing here undoes them. A null list throws
             // NullReferenceException at the foreach.
             foreach (HistoricalDataStatistic myObject in domainObject)
             {
                 repository.Add(myObject);
                 myItems.Add(myObject);
             }
             return myItems;
        }

        public void UpdateOne(HistoricalDataStatistic domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<HistoricalDataStatistic> domainObject)
        {
            foreach (var myObject in domainObject)
                repository.Save(myObject);
        }

        public void DeleteOne(HistoricalDataStatistic domainObject)
        {
            // Only HistoricalDataStatisticID is read, so the object's other fields have no effect
            // on which record is removed.
            repository.Remove(domainObject.HistoricalDataStatisticID);
        }

        public void DeleteMany(List<HistoricalDataStatistic> domainObject)
        {
            foreach (HistoricalDataStatistic myObject in domainObject)
                repository.Remove(myObject.HistoricalDataStatisticID);
        }

        public List<HistoricalDataStatistic> ProcessManyHistoricalDataStatisticXML(List<HistoricalDataStatistic> items)
        {
            // The root opening tag is the builder's initial text, so it shares a line with the
            // first child. An empty list yields only the root open and close tags, and a null list
            // throws at the foreach.
            StringBuilder myXml = new StringBuilder("<HistoricalDataStatistics>");
            foreach (HistoricalDataStatistic myItem in items)
            {
                myXml.AppendLine("<HistoricalDataStatistic>");
                // IDs are written with plain ToString(). The nullable fields below write an empty
                // element when HasValue is false, so a missing value is never written as 0.
                myXml.AppendLine("<HistoricalDataStatisticID>" + myItem.HistoricalDataStatisticID.ToString() + "</HistoricalDataStatisticID>");
                myXml.AppendLine("<HistoricalDataID>" + myItem.HistoricalDataID.ToString() + "</HistoricalDataID>");
                myXml.AppendLine("<ResultID>" + myItem.ResultID.ToString() + "</ResultID>");
                // String fields are placed between tags only after passing through
                // Global.ReplaceSepciaCharacterXML. Nothing else is applied to them here.
                myXml.AppendLine("<JobName>" + Global.ReplaceSepciaCharacterXML(myItem.JobName) + "</JobName>");
                myXml.AppendLine("<SampleName>" + Global.ReplaceSepciaCharacterXML(myItem.SampleName) + "</SampleName>");
                // The invariant culture keeps the decimal point fixed: a value of 1234.5 is
                // written as 1234.5 even when the thread culture uses a comma.
                if (!myItem.ResultEntry.HasValue)
                    myXml.AppendLine("<ResultEntry></ResultEntry>");
                else
                    myXml.AppendLine("<ResultEntry>" + myItem.ResultEntry.Value.ToString(CultureInfo.InvariantCulture) + "</ResultEntry>");
                if (!myItem.ResultOrignalUnitID.HasValue)
                    myXml.AppendLine("<ResultOrignalUnitID></ResultOrignalUnitID>");
                else
                    myXml.AppendLine("<ResultOrignalUnitID>" + myItem.ResultOrignalUnitID.Value.ToString() + "</ResultOrignalUnitID>");
                myXml.AppendLine("<ResultFormatedEntry>" + Global.ReplaceSepciaCharacterXML(myItem.ResultFormatedEntry) + "</ResultFormatedEntry>");
                if (!myItem.ResultReportedUnitID.HasValue)
                    myXml.AppendLine("<ResultReportedUnitID></ResultReportedUnitID>");
                else
                    myXml.AppendLine("<ResultReportedUnitID>" + myItem.ResultReportedUnitID.Value.ToString() + "</ResultReportedUnitID>");
                myXml.AppendLine("<ResultRepFormatedEntry>" + Global.ReplaceSepciaCharacterXML(myItem.ResultRepFormatedEntry) + "</ResultRepFormatedEntry>");
                myXml.AppendLine("<ConvertedEntry>" + Global.ReplaceSepciaCharacterXML(myItem.ConvertedEntry) + "</ConvertedEntry>");
                if (!myItem.Flags.HasValue)
                    myXml.AppendLine("<Flags></Flags>");
                else
                    myXml.AppendLine("<Flags>" + myItem.Flags.Value.ToString() + "</Flags>");
                // "hh ... tt" is a 12-hour clock with an AM/PM designator. For example, 14:05:09
                // is written as 02:05:09 PM. The designator text comes from the invariant culture.
                if (!myItem.CreatedOn.HasValue)
                    myXml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    myXml.AppendLine("<CreatedOn>" + myItem.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                myXml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(myItem.CreatedBy) + "</CreatedBy>");
                if (!myItem.LastUpdatedOn.HasValue)
                    myXml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    myXml.AppendLine("<LastUpdatedOn>" + myItem.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                myXml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(myItem.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty both give an empty element. This value is appended through
                // Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(myItem.ActionRequired))
                    myXml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    myXml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(myItem.ActionRequired) + "</ActionRequired>");
                myXml.AppendLine("</HistoricalDataStatistic>");
            }
            myXml.AppendLine("</HistoricalDataStatistics>");
            // The returned list is built by the repository from the XML string; the input list is
            // neither returned nor modified here.
            return repository.ProcessManyHistoricalDataStatisticXML(myXml.ToString());
        }

        public List<HistoricalDataStatistic> Search(WCFSearchParameter domainObject)
        {
            // Slots are read by fixed position, so SearchInts needs at least 5 entries,
            // SearchStrings at least 3 and SearchBigInts at least 1, or an
            // IndexOutOfRangeException is thrown.
            int? mySkip = domainObject.SearchInts[0];
            int? myTake = domainObject.SearchInts[1];
            int? myMinLastUpdatedBy = domainObject.SearchInts[2];
            int? myMaxLastUpdatedBy = domainObject.SearchInts[3];
            int? myActionRequired = domainObject.SearchInts[4];
            string myMinCreatedBy = domainObject.SearchStrings[0];
            string myMaxCreatedBy = domainObject.SearchStrings[1];
            string myResultFormatedEntry = domainObject.SearchStrings[2];
            long? myResultID = domainObject.SearchBigInts[0];
            // The argument order must match GetHistoricalDataStatisticSearch exactly. Two int
            // slots are paired with string slots through SearchHelper.StringOp before they are
            // passed.
            return repository.GetHistoricalDataStatisticSearch(myResultID, SearchHelper.StringOp(myTake, myMinCreatedBy), SearchHelper.StringOp(myMinLastUpdatedBy, myMaxCreatedBy), mySkip, myMaxLastUpdatedBy, myActionRequired, myResultFormatedEntry);
        }

        #endregion
    }
}
