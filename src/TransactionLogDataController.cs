/*
 * Provides the data-access operations for TransactionLog records by forwarding each call to one
 * shared TransactionLogRepository. The list methods loop over their input and call the repository
 * once per element, so they are not batched. ProcessManyTransactionLogXML is the batched path: it
 * serializes a whole list into one XML string, hands it to the repository in a single call and
 * returns the repository's list. Search unpacks a WCFSearchParameter by fixed array positions and
 * passes the values to the repository's search method by position, some of them combined through
 * SearchHelper.StringOp.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TransactionLogDataController : IDALDataBigIntController<TransactionLog>
    {
        /// <summary>
        /// Static, so every controller instance and every thread share this one repository; the
        /// static constructor sets it before any member of the class is first used.
        /// </summary>
        static TransactionLogRepository repository;

        /// <summary>
        /// Runs once, the first time the class is touched; if the repository constructor throws
        /// here, the type cannot be used and later uses raise TypeInitializationException.
        /// </summary>
        static TransactionLogDataController()
        {
            repository = new TransactionLogRepository("Oblavan");
        }

        /// <summary>
        /// Passes the id straight through, and whatever the repository returns for an unknown id is
        /// returned unchanged.
        /// </summary>
        public TransactionLog GetOne(long iD)
        {
            return repository.GetTransactionLogByTransactionLogID(iD);
        }

        /// <summary>
        /// Makes one repository call per id and keeps the input order, so duplicates are fetched
        /// again: ids [5, 5, 9] give three lookups and three entries. An empty list returns an
        /// empty result without touching the repository.
        /// </summary>
        public List<TransactionLog> GetMany(List<long> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for TransactionLog.GetMany.");
            }
            List<TransactionLog> ret = new List<TransactionLog>();
            foreach (long i in iD)
            {
                ret.Add(repository.GetTransactionLogByTransactionLogID(i));
            }
            return ret;
        }

        public List<TransactionLog> GetAll()
        {
            return repository.GetAllFromTransactionLog();
        }

        /// <summary>
        /// Returns the same instance that was handed to Add, so any values Add sets on it are
        /// visible to the caller.
        /// </summary>
        public TransactionLog InsertOne(TransactionLog domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time in list order; if Add throws on the third item, the first two
        /// are already added and the partly filled result is lost with the exception.
        /// </summary>
        public List<TransactionLog> InsertMany(List<TransactionLog> domainObject)
        {
            List<TransactionLog> ret = new List<TransactionLog>();
            foreach (TransactionLog d in domainObject)
            {
                repository.Add(d);
                ret.Add(d);
            }
            return ret;
        }

        public void UpdateOne(TransactionLog domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<TransactionLog> domainObject)
        {
            foreach (TransactionLog d in domainObject)
            {
                repository.Save(d);
            }
        }

        /// <summary>
        /// Only TransactionLogID is used; the other fields of the object play no part in the
        /// delete.
        /// </summary>
        public void DeleteOne(TransactionLog domainObject)
        {
            repository.Remove(domainObject.TransactionLogID);
        }

        /// <summary>
        /// Removes each id in turn, so a failure part way through leaves the earlier deletes in
        /// effect.
        /// </summary>
        public void DeleteMany(List<TransactionLog> domainObject)
        {
            foreach (TransactionLog d in domainObject)
            {
                repository.Remove(d.TransactionLogID);
            }
        }

        #region Extra Methods

        /// <summary>
        /// Builds one XML document with a TransactionLog element per item, its child elements in a
        /// fixed order, and returns the list the repository produces from it rather than the input
        /// list. An empty input still produces the opening and closing root tags, and that document
        /// is sent.
        /// </summary>
        public List<TransactionLog> ProcessManyTransactionLogXML(List<TransactionLog> items)
        {
            // The opening root tag comes from the constructor, so no newline follows it, while
            // AppendLine puts one after every later element.
            var xmlBuilder = new StringBuilder("<TransactionLogs>");
            foreach (var trans in items)
            {
                xmlBuilder.AppendLine("<TransactionLog>");
                xmlBuilder.AppendLine("<TransactionLogID>" + trans.TransactionLogID.ToString() + "</TransactionLogID>");
                xmlBuilder.AppendLine("<BelongTo>" + Global.ReplaceSepciaCharacterXML(trans.BelongTo) + "</BelongTo>");
                // A null, empty or whitespace-only RecordID becomes an empty element, so a value
                // of "   " is not kept.
                if (string.IsNullOrWhiteSpace(trans.RecordID))
                    xmlBuilder.AppendLine("<RecordID></RecordID>");
                else
                    xmlBuilder.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(trans.RecordID) + "</RecordID>");
                xmlBuilder.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(trans.Description) + "</Description>");
                xmlBuilder.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(trans.Type) + "</Type>");
                // Nullable value fields follow one pattern: null becomes an empty element, and any
                // other value is written as its ToString() output.
                if (trans.StatusID == null)
                    xmlBuilder.AppendLine("<StatusID></StatusID>");
                else
                    xmlBuilder.AppendLine("<StatusID>" + trans.StatusID.Value.ToString() + "</StatusID>");
                xmlBuilder.AppendLine("<ErrorMessage>" + Global.ReplaceSepciaCharacterXML(trans.ErrorMessage) + "</ErrorMessage>");
                // Dates use a 12-hour clock with an AM/PM marker, e.g. 14:05:09 on 3 Mar 2023
                // becomes "2023-03-03 02:05:09 PM". ToString uses the invariant culture, so the
                // AM/PM text does not depend on the thread's culture settings.
                if (trans.SentDate == null)
                    xmlBuilder.AppendLine("<SentDate></SentDate>");
                else
                    xmlBuilder.AppendLine("<SentDate>" + trans.SentDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SentDate>");
                if (trans.SentCount == null)
                    xmlBuilder.AppendLine("<SentCount></SentCount>");
                else
                    xmlBuilder.AppendLine("<SentCount>" + trans.SentCount.Value.ToString() + "</SentCount>");
                if (trans.ConfirmedDate == null)
                    xmlBuilder.AppendLine("<ConfirmedDate></ConfirmedDate>");
                else
                    xmlBuilder.AppendLine("<ConfirmedDate>" + trans.ConfirmedDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ConfirmedDate>");
                if (trans.DivisionID == null)
                    xmlBuilder.AppendLine("<DivisionID></DivisionID>");
                else
                    xmlBuilder.AppendLine("<DivisionID>" + trans.DivisionID.Value.ToString() + "</DivisionID>");
                xmlBuilder.AppendLine("<MessageFormat>" + Global.ReplaceSepciaCharacterXML(trans.MessageFormat) + "</MessageFormat>");
                xmlBuilder.AppendLine("<Message>" + Global.ReplaceSepciaCharacterXML(trans.Message) + "</Message>");
                if (trans.ProcessedOn == null)
                    xmlBuilder.AppendLine("<ProcessedOn></ProcessedOn>");
                else
                    xmlBuilder.AppendLine("<ProcessedOn>" + trans.ProcessedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ProcessedOn>");
                xmlBuilder.AppendLine("<ProcessedBy>" + Global.ReplaceSepciaCharacterXML(trans.ProcessedBy) + "</ProcessedBy>");
                if (trans.Flags == null)
                    xmlBuilder.AppendLine("<Flags></Flags>");
                else
                    xmlBuilder.AppendLine("<Flags>" + trans.Flags.Value.ToString() + "</Flags>");
                if (trans.CreatedOn == null)
                    xmlBuilder.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlBuilder.AppendLine("<CreatedOn>" + trans.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlBuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(trans.CreatedBy) + "</CreatedBy>");
                if (trans.LastUpdatedOn == null)
                    xmlBuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlBuilder.AppendLine("<LastUpdatedOn>" + trans.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlBuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(trans.LastUpdatedBy) + "</LastUpdatedBy>");
                if (trans.SourceSystemID == null)
                    xmlBuilder.AppendLine("<SourceSystemID></SourceSystemID>");
                else
                    xmlBuilder.AppendLine("<SourceSystemID>" + trans.SourceSystemID.Value.ToString() + "</SourceSystemID>");
                // Like the other text fields, ActionRequired is passed through
                // ReplaceSepciaCharacterXML.
                if (trans.ActionRequired == null || trans.ActionRequired == "")
                    xmlBuilder.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlBuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(trans.ActionRequired) + "</ActionRequired>");
                // SourceSystemName and ExternalTransactionID use the same whitespace test as
                // RecordID. ActionRequired treats only null and "" as empty, so an ActionRequired
                // of "  " is escaped and written.
                if (string.IsNullOrWhiteSpace(trans.SourceSystemName))
                    xmlBuilder.AppendLine("<SourceSystemName></SourceSystemName>");
                else
                    xmlBuilder.AppendLine("<SourceSystemName>" + Global.ReplaceSepciaCharacterXML(trans.SourceSystemName) + "</SourceSystemName>");
                if (string.IsNullOrWhiteSpace(trans.ExternalTransactionID))
                    xmlBuilder.AppendLine("<ExternalTransactionID></ExternalTransactionID>");
                else
                    xmlBuilder.AppendLine("<ExternalTransactionID>" + Global.ReplaceSepciaCharacterXML(trans.ExternalTransactionID) + "</ExternalTransactionID>");
                xmlBuilder.AppendLine("</TransactionLog>");
            }
            xmlBuilder.AppendLine("</TransactionLogs>");
            // The whole document goes to the repository as one string in one call.
            return repository.ProcessManyTransactionLogXML(xmlBuilder.ToString());
        }

        /// <summary>
        /// Reads every value by fixed position, so the caller must fill SearchInts with at least 16
        /// entries, SearchStrings with at least 10, SearchBigInts with 2 and SearchDates with 7; a
        /// shorter collection makes the indexing throw.
        /// </summary>
        public List<TransactionLog> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            int? as400comp = domainObject.SearchInts[0];
            int? compNo = domainObject.SearchInts[1];
            int? leg = domainObject.SearchInts[2];
            int? dept = domainObject.SearchInts[3];
            int? dis = domainObject.SearchInts[4];
            int? td = domainObject.SearchInts[5];
            int? affCompanyID = domainObject.SearchInts[6];
            int? beNo = domainObject.SearchInts[7];
            int? gchAffCompanyID = domainObject.SearchInts[8];
            int? aff = domainObject.SearchInts[9];
            int? subAff = domainObject.SearchInts[10];
            int? gch = domainObject.SearchInts[11];
            int? holCompanyID = domainObject.SearchInts[12];
            int? comp = domainObject.SearchInts[13];
            int? loc = domainObject.SearchInts[14];
            int? en=domainObject.SearchInts[15];

            String rr = domainObject.SearchStrings[0];
            String name = domainObject.SearchStrings[1];
            String addr = domainObject.SearchStrings[2];
            String add1 = domainObject.SearchStrings[3];
            String addCity = domainObject.SearchStrings[4];
            String addCounty = domainObject.SearchStrings[5];
            String addCo = domainObject.SearchStrings[6];
            String mailAdd = domainObject.SearchStrings[7];
            String mailAdd1 = domainObject.SearchStrings[8];
            String companyGroupKey = domainObject.SearchStrings[9];

            long? from = domainObject.SearchBigInts[0];
            long? to = domainObject.SearchBigInts[1];

            DateTime? createdOnFrom = domainObject.SearchDates[0];
            DateTime? createdOnTo = domainObject.SearchDates[1];
            DateTime? lastUpdatedOnFrom = domainObject.SearchDates[2];
            DateTime? lastUpdatedOnTo = domainObject.SearchDates[3];

            DateTime? verifyDateFrom = domainObject.SearchDates[4];
            DateTime? verifyDateTo = domainObject.SearchDates[5];

            DateTime? hierarchyApprovedDateFrom = domainObject.SearchDates[6];
            // With exactly 10 entries in SearchStrings, the string combined with SearchInts[15] is
            // "" instead of an out-of-range read.
            String n = "";
            if (domainObject.SearchStrings.Length > 10) { n = domainObject.SearchStrings[10]; }
            // Arguments are positional and do not follow index order: SearchInts[4] is combined
            // with SearchStrings[1] as the second argument, SearchInts[0] goes in sixth and
            // SearchBigInts[1] sixteenth, so a change on either side must keep this mapping.
            // SearchInts[1] and [2] are cast to short?; in the default unchecked context an
            // out-of-range value such as 40000 becomes -25536, and null stays null.
            return repository.GetTransactionLogSearch(from, SearchHelper.StringOp(dis, name),
                    SearchHelper.StringOp(subAff, rr),
                    SearchHelper.StringOp(td, addr),
                    SearchHelper.StringOp(affCompanyID, add1),
                    as400comp,
                    SearchHelper.StringOp(beNo, addCity),
                    createdOnFrom,
                    (short?)compNo,
                    createdOnTo,
                    (short?)leg,
                    SearchHelper.StringOp(gchAffCompanyID, addCounty),
                    lastUpdatedOnFrom,
                    SearchHelper.StringOp(aff, addCo),
                    dept,
                    to,
                    comp,
                    loc,
                    companyGroupKey,
                    lastUpdatedOnTo,
                    verifyDateFrom,
                    SearchHelper.StringOp(gch, mailAdd),
                    SearchHelper.StringOp(holCompanyID, mailAdd1),
                    SearchHelper.StringOp(en, n),
                    verifyDateTo,
                    hierarchyApprovedDateFrom
                    );
        }
        #endregion
    }
}
