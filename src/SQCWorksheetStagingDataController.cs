/*
 * Moves SQCWorksheetStaging records, keyed by a 64-bit ID, between callers and one
 * SQCWorksheetStagingRepository that all instances share. Single-item methods pass straight
 * through to the repository. The list methods loop and make one repository call per element in
 * list order, so a list of n items costs n calls. ProcessManySQCWorksheetStagingXML instead
 * serialises the whole list into one XML string for a single call and returns the list the
 * repository hands back. Search unpacks fixed positional slots of a WCFSearchParameter into typed
 * criteria for one repository search.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCWorksheetStagingDataController : IDALDataBigIntController<SQCWorksheetStaging>
    {
        /// <summary>
        /// Static, so every controller instance and every thread uses this one object; nothing in
        /// this class locks around it.
        /// </summary>
        private static SQCWorksheetStagingRepository repository;
        /// <summary>
        /// Runs once, before the class is first used, so every method can rely on repository being
        /// set. If the repository constructor throws, the runtime raises a
        /// TypeInitializationException, and every later use of the class throws again.
        /// </summary>
        static SQCWorksheetStagingDataController()
        {
            repository = new SQCWorksheetStagingRepository("Oblavan");
        }
        #region GetOne
        /// <summary>
        /// Takes the 64-bit key and returns whatever the repository lookup gives; neither the ID
        /// nor the result is checked here.
        /// </summary>
        public SQCWorksheetStaging GetOne(long iD)
        {
            return repository.GetSQCWorksheetStagingBySQCWorksheetStagingID(iD);
        }
        /// <summary>
        /// Fetches ids one at a time, so results keep the input order and a duplicate id is fetched
        /// and added twice. An empty list returns an empty list without touching the repository.
        /// </summary>
        public List<SQCWorksheetStaging> GetMany(List<long> iD)
        {
            // Only a null list is rejected, with a plain Exception; the individual ids are not
            // checked.
            if (iD == null)
                throw new Exception("You must supply an id for SQCWorksheetStaging.GetMany.");

            List<SQCWorksheetStaging> lstObj = new List<SQCWorksheetStaging>();
            // Whatever the repository returns for an id is added as it is, so the result has
            // exactly one entry per input id.
            foreach (long id in iD)
            {
                lstObj.Add(repository.GetSQCWorksheetStagingBySQCWorksheetStagingID(id));
            }

            return lstObj;
        }
        #endregion

        #region GetAll
        public List<SQCWorksheetStaging> GetAll()
        {
            return repository.GetAllFromSQCWorksheetStaging();

        }
        #endregion GetAll

        #region CRUDs
        /// <summary>
        /// Returns the same reference it was given, so the caller sees the object exactly as the
        /// repository left it after Add.
        /// </summary>
        public SQCWorksheetStaging InsertOne(SQCWorksheetStaging domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Adds items in list order. If an Add throws, the items before it have already gone to the
        /// repository and nothing here undoes them. A null list throws as soon as the foreach
        /// starts.
        /// </summary>
        public List<SQCWorksheetStaging> InsertMany(List<SQCWorksheetStaging> domainObject)
        {
            List<SQCWorksheetStaging> returnList = new List<SQCWorksheetStaging>();
            // The returned list holds the same references as the input, in the same order.
            foreach (SQCWorksheetStaging item in domainObject)
            {
                repository.Add(item);
                returnList.Add(item);
            }
            return returnList;
        }

        public void UpdateOne(SQCWorksheetStaging domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// One Save per item in list order; a failure part way through leaves earlier saves in
        /// place, as in InsertMany.
        /// </summary>
        public void UpdateMany(List<SQCWorksheetStaging> domainObject)
        {
            foreach (SQCWorksheetStaging item in domainObject)
            {
                repository.Save(item);
            }
        }
        /// <summary>
        /// Only SQCWorksheetStagingID is passed to the repository; the object's other fields play
        /// no part.
        /// </summary>
        public void DeleteOne(SQCWorksheetStaging domainObject)
        {
            repository.Remove(domainObject.SQCWorksheetStagingID);
        }
        /// <summary>
        /// One Remove per item, so n items mean n repository calls.
        /// </summary>
        public void DeleteMany(List<SQCWorksheetStaging> domainObject)
        {
            foreach (SQCWorksheetStaging item in domainObject)
            {
                repository.Remove(item.SQCWorksheetStagingID);
            }
        }

        /// <summary>
        /// Builds one XML document of all items and hands it to the repository in a single call.
        /// The root opens without a line break, so the first child follows it on the same line.
        /// Free-text fields, ActionRequired included, go through Global.ReplaceSepciaCharacterXML.
        /// </summary>
        public List<SQCWorksheetStaging> ProcessManySQCWorksheetStagingXML(List<SQCWorksheetStaging> items)
        {
            // Because the builder starts with the root tag, an empty list still produces an
            // opening and closing root pair, and the repository is still called.
            StringBuilder sbXMLDef = new StringBuilder("<SQCWorksheetStagings>");
            foreach (SQCWorksheetStaging item in items)
            {
                sbXMLDef.AppendLine("<SQCWorksheetStaging>");
                sbXMLDef.AppendLine("<SQCWorksheetStagingID>" + item.SQCWorksheetStagingID.ToString() + "</SQCWorksheetStagingID>");
                // Nullable numbers are written with their own ToString when set and as an empty
                // element when null, so every element is present for every item.
                if (item.SampleID == null)
                    sbXMLDef.AppendLine("<SampleID></SampleID>");
                else
                    sbXMLDef.AppendLine("<SampleID>" + item.SampleID.ToString() + "</SampleID>");
                if (item.ChartConfigurationID == null)
                    sbXMLDef.AppendLine("<ChartConfigurationID></ChartConfigurationID>");
                else
                    sbXMLDef.AppendLine("<ChartConfigurationID>" + item.ChartConfigurationID.ToString() + "</ChartConfigurationID>");
                // No null test is made first, so a null ResponseMessage is handled only by what
                // Global.ReplaceSepciaCharacterXML does with it.
                sbXMLDef.AppendLine("<ResponseMessage>" + Global.ReplaceSepciaCharacterXML(item.ResponseMessage) + "</ResponseMessage>");
                // A set bool? prints as .NET Boolean text: true becomes "True" and false becomes
                // "False".
                if (item.IsProcessed == null)
                    sbXMLDef.AppendLine("<IsProcessed></IsProcessed>");
                else
                    sbXMLDef.AppendLine("<IsProcessed>" + item.IsProcessed.ToString() + "</IsProcessed>");
                // Dates use a 12-hour clock with an AM/PM marker. For example, 14:05:09 on 3 March
                // 2021 becomes "2021-03-03 02:05:09 PM". The "tt" designator uses the invariant
                // culture.
                if (item.ProcessedOn == null)
                    sbXMLDef.AppendLine("<ProcessedOn></ProcessedOn>");
                else
                    sbXMLDef.AppendLine("<ProcessedOn>" + ((DateTime)item.ProcessedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ProcessedOn>");
                sbXMLDef.AppendLine("<ProcessedBy>" + Global.ReplaceSepciaCharacterXML(item.ProcessedBy) + "</ProcessedBy>");
                sbXMLDef.AppendLine("<ExtraSetting>" + Global.ReplaceSepciaCharacterXML(item.ExtraSetting) + "</ExtraSetting>");
                // Flags is written as its ToString value, with no culture argument.
                if (item.Flags == null)
                    sbXMLDef.AppendLine("<Flags></Flags>");
                else
                    sbXMLDef.AppendLine("<Flags>" + item.Flags.ToString() + "</Flags>");
                if (item.CreatedOn == null)
                    sbXMLDef.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sbXMLDef.AppendLine("<CreatedOn>" + ((DateTime)item.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                sbXMLDef.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    sbXMLDef.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sbXMLDef.AppendLine("<LastUpdatedOn>" + ((DateTime)item.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                sbXMLDef.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired is the one text field tested before escaping: both null and an
                // empty string give an empty element without calling the helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                    sbXMLDef.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sbXMLDef.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                sbXMLDef.AppendLine("</SQCWorksheetStaging>");
            }
            // AppendLine adds a line break after the closing root too, so the string sent ends
            // with a newline.
            sbXMLDef.AppendLine("</SQCWorksheetStagings>");

            // The method returns the repository's result list, not the items list it was given.
            return repository.ProcessManySQCWorksheetStagingXML(sbXMLDef.ToString());
        }
        /// <summary>
        /// Reads criteria from fixed positions: one SearchObjects slot, six SearchInts, four
        /// SearchStrings, three SearchBigInts and one SearchDates entry. Any collection shorter
        /// than that makes the indexing throw. SearchObjects[0] is cast to bool?, so it must hold a
        /// bool or null.
        /// </summary>
        public List<SQCWorksheetStaging> Search(WCFSearchParameter domainObject)
        {
            //Get the searching string here
            //index 0 bool
            bool? bolProcessed = (Nullable<bool>)domainObject.SearchObjects[0];

            //index 0 Int
            int? propSQCWorksheetStagingID = domainObject.SearchInts[0];
            // SearchInts[1] to [3] are each combined with a string through SearchHelper.StringOp
            // in the call below. SearchInts[4] and [5] go to the repository as plain ints.
            int? propProcessedByRelOpt = domainObject.SearchInts[1];
            int? propCreatedByRelOpt = domainObject.SearchInts[2];
            int? propLastUpdatedByRelOpt = domainObject.SearchInts[3];
            int? propActionRequiredRelOpt = domainObject.SearchInts[4];
            int? propFlagsRelOpt = domainObject.SearchInts[5];

            //index 0 String
            string propising = domainObject.SearchStrings[0];
            // SearchStrings[0] to [2] reach the repository only through StringOp. SearchStrings[3]
            // is passed unchanged as the last argument.
            string propCreatedBy = domainObject.SearchStrings[1];
            string propLastUpdatedBy = domainObject.SearchStrings[2];
            string propActionRequired = domainObject.SearchStrings[3];

            //index 0 BigInt
            long? propSampleID = domainObject.SearchBigInts[0];
            // All three long criteria go to the repository unchanged, null included, as its first
            // three arguments.
            long? propChartConfigurationID = domainObject.SearchBigInts[1];
            long? propSQCWorksheetWorksheetID = domainObject.SearchBigInts[2];

            //index 0 Date
            DateTime? propIsProcessedOn = domainObject.SearchDates[0];
            // Arguments are positional, so their order here must match the repository method's
            // parameter list, which differs from the order in which the values were read above.
            return repository.GetSQCWorksheetStagingSearch(propSampleID, propChartConfigurationID, propSQCWorksheetWorksheetID, SearchHelper.StringOp(propProcessedByRelOpt, propising), bolProcessed, propIsProcessedOn, SearchHelper.StringOp(propCreatedByRelOpt, propCreatedBy), SearchHelper.StringOp(propLastUpdatedByRelOpt, propLastUpdatedBy), propSQCWorksheetStagingID, propActionRequiredRelOpt, propFlagsRelOpt, propActionRequired);
        }
        #endregion CRUDs


    }
}
