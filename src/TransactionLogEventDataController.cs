/*
 * Gives TransactionLogEvent records the same controller methods as the other data controllers, and
 * each call is delegated to one static TransactionLogEventRepository. List methods loop and call
 * the repository once per item. ProcessManyTransactionLogEventXML instead sends a whole list as
 * one XML string in a single repository call. Search maps a WCFSearchParameter's positional arrays
 * onto the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TransactionLogEventDataController : IDALDataBigIntController<TransactionLogEvent>
    {
        /// <summary>
        /// Shared by all instances and created once by the static constructor, so every call goes
        /// through the same repository object.
        /// </summary>
        static TransactionLogEventRepository repository;

        static TransactionLogEventDataController()
        {
            repository = new TransactionLogEventRepository("Oblavan");
        }

        public TransactionLogEvent GetOne(long iD)
        {
            return repository.GetTransactionLogEventByTransactionLogEventID(iD);
        }

        /// <summary>
        /// Makes one lookup per id in input order. Duplicate ids produce duplicate entries, an
        /// empty list gives an empty result, and only a null list is rejected.
        /// </summary>
        public List<TransactionLogEvent> GetMany(List<long> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for TransactionLogEvent.GetMany.");
            }
            List<TransactionLogEvent> ret = new List<TransactionLogEvent>();
            foreach (long i in iD)
            {
                ret.Add(repository.GetTransactionLogEventByTransactionLogEventID(i));
            }
            return ret;
        }

        public List<TransactionLogEvent> GetAll()
        {
            return repository.GetAllFromTransactionLogEvent();
        }

        /// <summary>
        /// Returns the very object passed to Add, not a fresh read from the repository.
        /// </summary>
        public TransactionLogEvent InsertOne(TransactionLogEvent domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time; if one item throws, the earlier items stay added and the
        /// partial result is lost.
        /// </summary>
        public List<TransactionLogEvent> InsertMany(List<TransactionLogEvent> domainObject)
        {
            List<TransactionLogEvent> ret = new List<TransactionLogEvent>();
            foreach (TransactionLogEvent d in domainObject)
            {
                repository.Add(d);
                ret.Add(d);
            }
            return ret;
        }

        public void UpdateOne(TransactionLogEvent domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<TransactionLogEvent> domainObject)
        {
            foreach (TransactionLogEvent d in domainObject)
            {
                repository.Save(d);
            }
        }

        /// <summary>
        /// Deletes by TransactionLogEventID alone.
        /// </summary>
        public void DeleteOne(TransactionLogEvent domainObject)
        {
            repository.Remove(domainObject.TransactionLogEventID);
        }

        public void DeleteMany(List<TransactionLogEvent> domainObject)
        {
            foreach (TransactionLogEvent d in domainObject)
            {
                repository.Remove(d.TransactionLogEventID);
            }
        }

        #region Extra Methods

        /// <summary>
        /// Writes one TransactionLogEvent element per item under a TransactionLogEvents root, hands
        /// the document to the repository in one call and returns the repository's list. An empty
        /// input still sends the root tags.
        /// </summary>
        public List<TransactionLogEvent> ProcessManyTransactionLogEventXML(List<TransactionLogEvent> items)
        {
            var xmlBuilder = new StringBuilder("<TransactionLogEvents>");
            foreach (var trans in items)
            {
                xmlBuilder.AppendLine("<TransactionLogEvent>");
                xmlBuilder.AppendLine("<TransactionLogEventID>" + trans.TransactionLogEventID.ToString() + "</TransactionLogEventID>");
                xmlBuilder.AppendLine("<BelongTo>" + Global.ReplaceSepciaCharacterXML(trans.BelongTo) + "</BelongTo>");
                // RecordID always goes through ReplaceSepciaCharacterXML here, with no separate
                // empty-element branch.
                xmlBuilder.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(trans.RecordID) + "</RecordID>");
                xmlBuilder.AppendLine("<EventMessage>" + Global.ReplaceSepciaCharacterXML(trans.EventMessage) + "</EventMessage>");
                xmlBuilder.AppendLine("<LogLevel>" + Global.ReplaceSepciaCharacterXML(trans.LogLevel) + "</LogLevel>");
                // Nullable values write an empty element for null and their ToString() output
                // otherwise.
                if (trans.OutCome == null)
                    xmlBuilder.AppendLine("<OutCome></OutCome>");
                else
                    xmlBuilder.AppendLine("<OutCome>" + trans.OutCome.Value.ToString() + "</OutCome>");
                if (trans.Flags == null)
                    xmlBuilder.AppendLine("<Flags></Flags>");
                else
                    xmlBuilder.AppendLine("<Flags>" + trans.Flags.Value.ToString() + "</Flags>");
                // Uses a 12-hour clock with the invariant culture's AM/PM marker, e.g. 14:05:09
                // becomes "02:05:09 PM".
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
                // ActionRequired is appended with ReplaceSepciaCharacterXML escaping.
                if (trans.ActionRequired == null || trans.ActionRequired == "")
                    xmlBuilder.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlBuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(trans.ActionRequired) + "</ActionRequired>");
                xmlBuilder.AppendLine("</TransactionLogEvent>");
            }
            xmlBuilder.AppendLine("</TransactionLogEvents>");
            return repository.ProcessManyTransactionLogEventXML(xmlBuilder.ToString());
        }

        /// <summary>
        /// Reads by fixed position, so SearchObjects needs 1 entry, SearchInts 8, SearchStrings 6,
        /// SearchBigInts 1 and SearchDates 1; fewer entries make the indexing throw.
        /// </summary>
        public List<TransactionLogEvent> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // This is an unboxing cast: a null entry gives null and a boxed bool gives its value,
            // but any other boxed type, such as an int, throws InvalidCastException.
            bool? as400comp = (bool?)domainObject.SearchObjects[0];
            int? compNo = domainObject.SearchInts[0];
            int? leg = domainObject.SearchInts[1];
            int? dept = domainObject.SearchInts[2];
            int? dis = domainObject.SearchInts[3];
            int? td = domainObject.SearchInts[4];
            int? affCompanyID = domainObject.SearchInts[5];
            int? beNo = domainObject.SearchInts[6];
            int? gchAffCompanyID = domainObject.SearchInts[7];
            string name = domainObject.SearchStrings[0];
            string addr = domainObject.SearchStrings[1];
            string add1 = domainObject.SearchStrings[2];
            string addCity = domainObject.SearchStrings[3];
            string addCounty = domainObject.SearchStrings[4];
            string addCo = domainObject.SearchStrings[5];
            long? from = domainObject.SearchBigInts[0];
            DateTime? logDate = domainObject.SearchDates[0];

            // Arguments are positional and mixed. SearchInts[1] through [5] are each combined with
            // SearchStrings[0] through [4] via SearchHelper.StringOp. SearchInts[6], SearchInts[7]
            // and SearchStrings[5] go in as plain values, and SearchInts[0] comes right after the
            // bool. Reordering either side changes which parameter each value reaches.
            return repository.GetTransactionLogEventSearch(from, SearchHelper.StringOp(leg, name), SearchHelper.StringOp(dept, addr), SearchHelper.StringOp(dis, add1), as400comp, compNo, logDate, SearchHelper.StringOp(td, addCity), SearchHelper.StringOp(affCompanyID, addCounty), beNo, gchAffCompanyID, addCo);
        }
        #endregion
    }
}
