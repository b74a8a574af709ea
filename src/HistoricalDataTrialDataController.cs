/*
 * Forwards HistoricalDataTrial reads, inserts, updates and deletes to one shared repository, and
 * list operations make one repository call per item in list order. GetManyFromHistoricalData
 * reuses the repository search with only its second argument set, the position that Search fills
 * from SearchBigInts[1]. ProcessManyHistoricalDataTrialXML serializes a whole list of trials into
 * one XML string for a single repository call, including their result and outlier statistics.
 * Search unpacks positional slots from a WCFSearchParameter, unboxing decimal filters from
 * SearchObjects, and passes seventeen arguments to the repository search.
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
    /// Implements IDALDataBigIntController for HistoricalDataTrial with long keys. It has no
    /// instance state; every instance uses the static repository.
    /// </summary>
    public class HistoricalDataTrialDataController : IDALDataBigIntController<HistoricalDataTrial>
    {
        /// <summary>
        /// Assigned once by the static constructor and shared by every call with no locking in this
        /// class.
        /// </summary>
        private static HistoricalDataTrialRepository repository;
        /// <summary>
        /// The static constructor runs once per AppDomain, so every instance and thread uses the
        /// same repository, built for "Oblavan".
        /// </summary>
        static HistoricalDataTrialDataController()
        {
            repository = new HistoricalDataTrialRepository("Oblavan");
        }

        #region Domain Object Specific Methods

        public HistoricalDataTrial GetOne(long iD)
        {
            return repository.GetHistoricalDataTrialByHistoricalDataTrialID(iD);
        }

        public List<HistoricalDataTrial> GetMany(List<long> iD)
        {
            // A null list throws. An empty list gives an empty result with no repository calls,
            // and duplicate keys are looked up and returned once per occurrence, in order.
            if (iD == null)
                throw new Exception("You must supply an id for HistoricalDataTrial.GetMany.");

            List<HistoricalDataTrial> myHistoricalDataTrials = new List<HistoricalDataTrial>();

            foreach (long myKey in iD)
                myHistoricalDataTrials.Add(repository.GetHistoricalDataTrialByHistoricalDataTrialID(myKey));

            return myHistoricalDataTrials;
        }

        public List<HistoricalDataTrial> GetManyFromHistoricalData(long iD)
        {
            // The search takes seventeen arguments. Only the second, the same position Search
            // fills with the HistoricalDataID from SearchBigInts[1], is set, and all others are
            // null.
            return repository.GetHistoricalDataTrialSearch(null, iD, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        public List<HistoricalDataTrial> GetAll()
        {
            return repository.GetAllFromHistoricalDataTrial();
        }

        #endregion

        #region Base Domain Object Controller Methods

        public HistoricalDataTrial InsertOne(HistoricalDataTrial domainObject)
        {
            repository.Add(domainObject);
            // The caller gets back the very object it passed, including any change Add made to it.
            return domainObject;
        }

        public List<HistoricalDataTrial> InsertMany(List<HistoricalDataTrial> domainObject)
        {
             List<HistoricalDataTrial> myItems = new List<HistoricalDataTrial>();
             // Items go to Add one by one. If one throws, earlier items stay added and the
             // exception propagates.
             foreach (HistoricalDataTrial myObject in domainObject)
             {
                 repository.Add(myObject);
                 myItems.Add(myObject);
             }
             return myItems;
        }

        public void UpdateOne(HistoricalDataTrial domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<HistoricalDataTrial> domainObject)
        {
            foreach (var myObject in domainObject)
                repository.Save(myObject);
        }

        public void DeleteOne(HistoricalDataTrial domainObject)
        {
            // Removal uses only HistoricalDataTrialID; the rest of the object is ignored.
            repository.Remove(domainObject.HistoricalDataTrialID);
        }

        public void DeleteMany(List<HistoricalDataTrial> domainObject)
        {
            foreach (HistoricalDataTrial myObject in domainObject)
                repository.Remove(myObject.HistoricalDataTrialID);
        }

        public List<HistoricalDataTrial> ProcessManyHistoricalDataTrialXML(List<HistoricalDataTrial> items)
        {
            // The root tag starts the builder, so the first child follows on the same line. An
            // empty list gives an empty root element.
            StringBuilder myXml = new StringBuilder("<HistoricalDataTrials>");
            foreach (HistoricalDataTrial myItem in items)
            {
                myXml.AppendLine("<HistoricalDataTrial>");
                // The ID, HistoricalDataID, JobTypeID and NoOfTrial fields are written without a
                // HasValue check. Every field after them that is nullable writes an empty element
                // when it has no value.
                myXml.AppendLine("<HistoricalDataTrialID>" + myItem.HistoricalDataTrialID.ToString() + "</HistoricalDataTrialID>");
                myXml.AppendLine("<HistoricalDataID>" + myItem.HistoricalDataID.ToString() + "</HistoricalDataID>");
                myXml.AppendLine("<JobTypeID>" + myItem.JobTypeID.ToString() + "</JobTypeID>");
                myXml.AppendLine("<NoOfTrial>" + myItem.NoOfTrial.ToString() + "</NoOfTrial>");
                // Dates use the same 12-hour pattern with an invariant AM/PM designator as
                // CreatedOn below. For example, 2 PM appears as 02:00:00 PM, so the designator is
                // needed to tell it from 2 AM.
                if (!myItem.FirstResultDate.HasValue)
                    myXml.AppendLine("<FirstResultDate></FirstResultDate>");
                else
                    myXml.AppendLine("<FirstResultDate>" + myItem.FirstResultDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</FirstResultDate>");
                if (!myItem.LastResultDate.HasValue)
                    myXml.AppendLine("<LastResultDate></LastResultDate>");
                else
                    myXml.AppendLine("<LastResultDate>" + myItem.LastResultDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastResultDate>");
                // The result and outlier statistics use the invariant culture, so 0.25 is written
                // as 0.25 regardless of the thread culture.
                if (!myItem.TotalResult.HasValue)
                    myXml.AppendLine("<TotalResult></TotalResult>");
                else
                    myXml.AppendLine("<TotalResult>" + myItem.TotalResult.Value.ToString(CultureInfo.InvariantCulture) + "</TotalResult>");
                if (!myItem.MinResult.HasValue)
                    myXml.AppendLine("<MinResult></MinResult>");
                else
                    myXml.AppendLine("<MinResult>" + myItem.MinResult.Value.ToString(CultureInfo.InvariantCulture) + "</MinResult>");
                if (!myItem.MaxResult.HasValue)
                    myXml.AppendLine("<MaxResult></MaxResult>");
                else
                    myXml.AppendLine("<MaxResult>" + myItem.MaxResult.Value.ToString(CultureInfo.InvariantCulture) + "</MaxResult>");
                if (!myItem.MinOutlier.HasValue)
                    myXml.AppendLine("<MinOutlier></MinOutlier>");
                else
                    myXml.AppendLine("<MinOutlier>" + myItem.MinOutlier.Value.ToString(CultureInfo.InvariantCulture) + "</MinOutlier>");
                if (!myItem.MaxOutlier.HasValue)
                    myXml.AppendLine("<MaxOutlier></MaxOutlier>");
                else
                    myXml.AppendLine("<MaxOutlier>" + myItem.MaxOutlier.Value.ToString(CultureInfo.InvariantCulture) + "</MaxOutlier>");
                if (!myItem.TotalOutlier.HasValue)
                    myXml.AppendLine("<TotalOutlier></TotalOutlier>");
                else
                    myXml.AppendLine("<TotalOutlier>" + myItem.TotalOutlier.Value.ToString(CultureInfo.InvariantCulture) + "</TotalOutlier>");
                // Decimal values use ToString() with the invariant culture, so the decimal separator
                // does not follow the thread culture.
                if (!myItem.STDDev.HasValue)
                    myXml.AppendLine("<STDDev></STDDev>");
                else
                    myXml.AppendLine("<STDDev>" + myItem.STDDev.Value.ToString(CultureInfo.InvariantCulture) + "</STDDev>");
                if (!myItem.Mean.HasValue)
                    myXml.AppendLine("<Mean></Mean>");
                else
                    myXml.AppendLine("<Mean>" + myItem.Mean.Value.ToString(CultureInfo.InvariantCulture) + "</Mean>");
                // Flags uses plain ToString() with no culture argument, like the IDs.
                if (!myItem.Flags.HasValue)
                    myXml.AppendLine("<Flags></Flags>");
                else
                    myXml.AppendLine("<Flags>" + myItem.Flags.Value.ToString() + "</Flags>");
                myXml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(myItem.CreatedBy) + "</CreatedBy>");
                if (!myItem.CreatedOn.HasValue)
                    myXml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    myXml.AppendLine("<CreatedOn>" + myItem.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                // Null and empty both give an empty element. This value is passed through
                // Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(myItem.ActionRequired))
                    myXml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    myXml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(myItem.ActionRequired) + "</ActionRequired>");
                myXml.AppendLine("</HistoricalDataTrial>");
            }
            myXml.AppendLine("</HistoricalDataTrials>");
            // One repository call handles the whole document, and the list it returns is passed
            // back unchanged.
            return repository.ProcessManyHistoricalDataTrialXML(myXml.ToString());
        }

        public List<HistoricalDataTrial> Search(WCFSearchParameter domainObject)
        {
            // An unboxing cast: a null slot gives null, and a boxed decimal gives its value. Any
            // other boxed type, such as a double, throws InvalidCastException.
            decimal? myMaxMaxOutlier = (decimal?)domainObject.SearchObjects[0];
            decimal? myMinMaxOutlier = (decimal?)domainObject.SearchObjects[1];
            decimal? myMaxMaxResult = (decimal?)domainObject.SearchObjects[2];
            decimal? myMinMaxResult = (decimal?)domainObject.SearchObjects[3];
            decimal? myMaxMinOutlier = (decimal?)domainObject.SearchObjects[4];
            decimal? myMinMinOutlier = (decimal?)domainObject.SearchObjects[5];
            // SearchInts needs at least 6 entries, SearchObjects 6, SearchStrings 1, SearchBigInts
            // 2 and SearchDates 2, or an IndexOutOfRangeException is thrown.
            int? myJobTypeID = domainObject.SearchInts[0];
            int? myMinSkip = domainObject.SearchInts[1];
            int? myMinTake = domainObject.SearchInts[2];
            int? myMaxSkip = domainObject.SearchInts[3];
            int? myMaxTake = domainObject.SearchInts[4];
            int? myMinTotalResult = domainObject.SearchInts[5];
            string myCreatedBy = domainObject.SearchStrings[0];
            // SearchBigInts[1] holds HistoricalDataID and SearchBigInts[0] holds
            // HistoricalDataTrialID, so callers must fill them in that order.
            long? myHistoricalDataID = domainObject.SearchBigInts[1];
            long? myHistoricalDataTrialID = domainObject.SearchBigInts[0];
            DateTime? myFirstResultDateMinRange = domainObject.SearchDates[0];
            DateTime? myLastResultDateMaxRange = domainObject.SearchDates[1];
            // The (short?) cast keeps null as null. In an unchecked context it truncates larger
            // values, so 70000 becomes 4464 (70000 minus 65536).
            return repository.GetHistoricalDataTrialSearch(myHistoricalDataTrialID, myHistoricalDataID, myJobTypeID, (short?)myMinSkip, myFirstResultDateMinRange, myLastResultDateMaxRange, myMinTake, myMaxMaxOutlier, myMinMaxOutlier, myMaxMaxResult, myMinMaxResult, myMaxSkip, myMaxMinOutlier, myMinMinOutlier, myMaxTake, myMinTotalResult, myCreatedBy);
        }

        #endregion
    }
}
