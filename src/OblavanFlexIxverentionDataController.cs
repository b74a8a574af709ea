/*
 * Handles create, read, update, delete, batch XML processing and search for OblavanFlexIxverention
 * records keyed by long ids, each by delegating to one static repository built with the "Oblavan"
 * argument. The list methods loop over their input in order and make one repository call per item,
 * the same call the single-item method makes. ProcessManyOblavanFlexIxverentionXML builds one XML
 * document by hand from the records, sends it in a single repository call and returns the list
 * that call yields. Search reads typed filters from fixed positions of a WCFSearchParameter, turns
 * each text filter into one argument through SearchHelper.StringOp and makes one repository search
 * call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Serves one OblavanFlexIxverention type, whose records are queued messages, through a single
    /// shared repository.
    /// </summary>
    public class OblavanFlexIxverentionDataController : IDALDataBigIntController<OblavanFlexIxverention>
    {
        /// <summary>
        /// Static, so every controller instance and every thread in the process goes through this
        /// one repository object; the static constructor assigns it before any instance member can
        /// run.
        /// </summary>
        static OblavanFlexIxverentionRepository repository;

        /// <summary>
        /// The static constructor runs once per process, so the "Oblavan" repository is shared by
        /// every instance.
        /// </summary>
        static OblavanFlexIxverentionDataController()
        {
            repository = new OblavanFlexIxverentionRepository("Oblavan");
        }

        /// <summary>
        /// Get the OblavanFlexIxverention with the id passed in.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public OblavanFlexIxverention GetOne(long iD)
        {
            // Looks the record up by its long key; what comes back for an unknown id is decided by
            // the repository, not here.
            return repository.GetOblavanFlexIxverentionByOblavanFlexIxverentionID(iD);
        }

        /// <summary>
        /// Get many OblavanFlexIxverentions with the id list passed in.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<OblavanFlexIxverention> GetMany(List<long> iD)
        {
            // A null list is rejected with a plain Exception, while an empty list passes and
            // yields an empty result without touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for OblavanFlexIxverention.GetMany.");
            }

            List<OblavanFlexIxverention> rv = new List<OblavanFlexIxverention>();

            // One repository lookup per id, in input order, so the result lines up index by index
            // with the ids; a duplicate id is fetched again and appears twice, e.g. ids [5, 5, 9]
            // give three lookups and three entries.
            foreach (long id in iD)
            {
                rv.Add(repository.GetOblavanFlexIxverentionByOblavanFlexIxverentionID(id));
            }

            return rv;
        }

        /// <summary>
        /// Get all OblavanFlexIxverentions.
        /// </summary>
        /// <returns></returns>
        public List<OblavanFlexIxverention> GetAll()
        {
            return repository.GetAllFromOblavanFlexIxverention();
        }

        /// <summary>
        /// Insert a single OblavanFlexIxverention and return the inserted OblavanFlexIxverention
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public OblavanFlexIxverention InsertOne(OblavanFlexIxverention domainObject)
        {

            // The caller's own object is passed to Add and then returned, so the return value is
            // the same reference, not a reloaded copy.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Insert many OblavanFlexIxverentions and return the inserted OblavanFlexIxverentions.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<OblavanFlexIxverention> InsertMany(List<OblavanFlexIxverention> domainObject)
        {
            List<OblavanFlexIxverention> inserted = new List<OblavanFlexIxverention>();

            // Items are added one at a time in list order; a null list throws at the foreach, and
            // if Add throws partway, the earlier Add calls are not undone here and no list is
            // returned.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                inserted.Add(item);
            }

            return inserted;
        }

        /// <summary>
        /// Update the given OblavanFlexIxverention.
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(OblavanFlexIxverention domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many OblavanFlexIxverentions.
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<OblavanFlexIxverention> domainObject)
        {
            // Each item gets its own Save call in list order, so an exception from Save ends the
            // loop and later items are not saved.
            foreach (var item in domainObject)
            {

                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete the given OblavanFlexIxverention.
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(OblavanFlexIxverention domainObject)
        {

            // Only OblavanFlexIxverentionID is used to delete the record.
            repository.Remove(domainObject.OblavanFlexIxverentionID);
        }

        /// <summary>
        /// Delete many OblavanFlexIxverentions.
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<OblavanFlexIxverention> domainObject)
        {
            foreach (var item in domainObject)
            {
                // As in DeleteOne, only each item's key is read, so items need only carry
                // OblavanFlexIxverentionID; a null item throws when its key is read.
                repository.Remove(item.OblavanFlexIxverentionID);
            }
        }

        /// <summary>
        /// Process many OblavanFlexIxverentions.
        ///    - Query database in XML mode.
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<OblavanFlexIxverention> ProcessManyOblavanFlexIxverentionXML(List<OblavanFlexIxverention> items)
        {
            // The root start tag is in the builder's initial text with no line break, so the first
            // record element follows it on the same line; every later tag ends with a line break
            // from AppendLine.
            StringBuilder sb = new StringBuilder("<OblavanFlexIxverentions>");
            foreach (var item in items)
            {
                sb.AppendLine("<OblavanFlexIxverention>");
                // Numeric keys are concatenated directly, while every text field goes through
                // Global.ReplaceSepciaCharacterXML before it is placed between its tags.
                sb.AppendLine("<OblavanFlexIxverentionID>" + item.OblavanFlexIxverentionID + "</OblavanFlexIxverentionID>");
                sb.AppendLine("<LocationID>" + item.LocationID + "</LocationID>");
                sb.AppendLine("<SourceSystemID>" + item.SourceSystemID + "</SourceSystemID>");
                sb.AppendLine("<Object_Type>" + Global.ReplaceSepciaCharacterXML(item.Object_Type) + "</Object_Type>");
                sb.AppendLine("<Object_Action>" + Global.ReplaceSepciaCharacterXML(item.Object_Action) + "</Object_Action>");
                sb.AppendLine("<Object_Key>" + Global.ReplaceSepciaCharacterXML(item.Object_Key) + "</Object_Key>");
                sb.AppendLine("<DestinationSystem>" + Global.ReplaceSepciaCharacterXML(item.DestinationSystem) + "</DestinationSystem>");
                sb.AppendLine("<MessageType>" + Global.ReplaceSepciaCharacterXML(item.MessageType) + "</MessageType>");

                // A null value is written as an empty element instead of being left out, so every
                // record carries the same tags in the same order; e.g. a null IsIxverented gives
                // <IsIxverented></IsIxverented>.
                if (item.IsIxverented == null)
                {
                    sb.AppendLine("<IsIxverented></IsIxverented>");
                }
                else
                {
                    sb.AppendLine("<IsIxverented>" + item.IsIxverented.Value + "</IsIxverented>");
                }

                if (item.RecordID == null)
                {
                    sb.AppendLine("<RecordID></RecordID>");
                }
                else
                {
                    sb.AppendLine("<RecordID>" + item.RecordID.Value + "</RecordID>");
                }

                if (item.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value + "</Flags>");
                }
                sb.AppendLine("<ObjectXML>" + Global.ReplaceSepciaCharacterXML(item.ObjectXML) + "</ObjectXML>");
                sb.AppendLine("<ResponseMessage>" + Global.ReplaceSepciaCharacterXML(item.ResponseMessage) + "</ResponseMessage>");

                if (item.ProcessedOn == null)
                {
                    sb.AppendLine("<ProcessedOn></ProcessedOn>");
                }
                else
                {
                    // Dates use the 12-hour clock with an invariant-culture AM/PM marker, for
                    // example "2024-03-01 02:05:00 PM".
                    sb.AppendLine("<ProcessedOn>" + item.ProcessedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ProcessedOn>");
                }
                sb.AppendLine("<ProcessedBy>" + Global.ReplaceSepciaCharacterXML(item.ProcessedBy) + "</ProcessedBy>");

                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                sb.AppendLine("<RetryCounter>" + item.RetryCounter + "</RetryCounter>");

                // Null and empty are both written as an empty element, so the XML does not tell
                // them apart.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is escaped like the other text fields.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</OblavanFlexIxverention>");
            }
            sb.AppendLine("</OblavanFlexIxverentions>");

            // The whole batch travels as one XML string in a single repository call, and the list
            // that call returns is passed back, not the input list.
            return repository.ProcessManyOblavanFlexIxverentionXML(sb.ToString());

        }

        /// <summary>
        /// Get OblavanFlexIxverention items for the search parameters.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<OblavanFlexIxverention> Search(WCFSearchParameter domainObject)
        {

            // Filters are read by position, so callers must fill the arrays in exactly this
            // layout; SearchObjects[0] must hold null or a boxed bool, since a cast from any other
            // boxed type throws InvalidCastException.
            bool? IsIxverented = (bool?)(domainObject.SearchObjects[0]);
            // SearchInts needs at least ten entries, SearchStrings seven, SearchBigInts three and
            // SearchDates one, or these reads throw before the repository is called.
            int? locationID = domainObject.SearchInts[0];
            int? flags = domainObject.SearchInts[1];
            int? object_TypeSearchType = domainObject.SearchInts[2];
            int? object_ActionSearchType = domainObject.SearchInts[3];
            int? object_KeySearchType = domainObject.SearchInts[4];
            int? destinationSystemSearchType = domainObject.SearchInts[5];
            int? messageTypeSearchType = domainObject.SearchInts[6];
            int? objectXMLSearchType = domainObject.SearchInts[7];
            int? retryCounter = domainObject.SearchInts[8];
            int? retryCounterSearchType = domainObject.SearchInts[9];
            // The wildcards pair with the search-type codes read above: SearchInts[2] with
            // SearchStrings[0] for Object_Type, through SearchInts[7] with SearchStrings[5] for
            // ObjectXML.
            string Object_TypeWildcard = domainObject.SearchStrings[0];
            string Object_ActionWildcard = domainObject.SearchStrings[1];
            string Object_KeyWildcard = domainObject.SearchStrings[2];
            string DestinationSystemWildcard = domainObject.SearchStrings[3];
            string MessageTypeWildcard = domainObject.SearchStrings[4];
            string ObjectXMLWildcard = domainObject.SearchStrings[5];
            string ResponseMessageWildcard = domainObject.SearchStrings[6];
            long? oblavanFlexIxverentionID = domainObject.SearchBigInts[0];
            long? sourceSystemID = domainObject.SearchBigInts[1];
            long? recordID = domainObject.SearchBigInts[2];
            DateTime? processedOn = domainObject.SearchDates[0];

            // Each text filter becomes one argument from SearchHelper.StringOp on its search-type
            // code and wildcard, while ResponseMessageWildcard, retryCounter and
            // retryCounterSearchType are passed as read; argument order follows the repository
            // method, not the order of the reads.
            return repository.GetOblavanFlexIxverentionSearch(oblavanFlexIxverentionID, locationID, SearchHelper.StringOp(object_TypeSearchType, Object_TypeWildcard), SearchHelper.StringOp(object_ActionSearchType, Object_ActionWildcard), sourceSystemID, SearchHelper.StringOp(object_KeySearchType, Object_KeyWildcard), SearchHelper.StringOp(destinationSystemSearchType, DestinationSystemWildcard), SearchHelper.StringOp(messageTypeSearchType, MessageTypeWildcard), IsIxverented, recordID, flags, processedOn, SearchHelper.StringOp(objectXMLSearchType, ObjectXMLWildcard), retryCounter, retryCounterSearchType, ResponseMessageWildcard);
        }
    }

}
