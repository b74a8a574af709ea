using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;

namespace BraveNor.LIMS.DAL.BusinessLogic
{    
    /// <summary>
    /// Controller for field-change history records; each call is forwarded to one shared
    /// repository.
    /// </summary>
    public class ObjectDataHistoryDataController: IDALDataBigIntController<ObjectDataHistory>
    {
        /// <summary>
        /// Static, so every instance of this controller and every request in the process share one
        /// repository object.
        /// </summary>
        private static ObjectDataHistoryRepository repository;

        /// <summary>
        /// Runs once per process, before the first use of the class; if the repository constructor
        /// throws here, the class cannot be used afterwards.
        /// </summary>
        static ObjectDataHistoryDataController()
        {
            repository = new ObjectDataHistoryRepository("Oblavan");
        }

        /// <summary>
        /// Method to get One ObjectDataHistory object
        /// </summary>
        /// <param name="iD">long</param>
        /// <returns>ObjectDataHistory</returns>
        public ObjectDataHistory GetOne(long iD)
        {
            // Whatever the repository returns for an unknown id is passed back unchanged.
            return repository.GetObjectDataHistoryByObjectDataHistoryID(iD);
        }

        /// <summary>
        /// Method to get Many ObjectDataHistory object
        /// </summary>
        /// <param name="iD">List<long></param>
        /// <returns>List<ObjectDataHistory></returns>
        public List<ObjectDataHistory> GetMany(List<long> iD)
        {
            // Only a null list is rejected; an empty list returns an empty result without touching
            // the repository.
            if (iD == null)
                throw new Exception("You must supply an id for ObjectDataHistory.GetMany.");

            List<ObjectDataHistory> domainObjects = new List<ObjectDataHistory>();
            // One repository call per id, in list order, so the result lines up index by index
            // with the ids; duplicate ids give duplicate entries.
            foreach (long id in iD)
            {
                domainObjects.Add(repository.GetObjectDataHistoryByObjectDataHistoryID(id));
            }
            return domainObjects;
        }

        /// <summary>
        /// Method to get All ObjectDataHistory objects
        /// </summary>
        /// <returns>List<ObjectDataHistory></returns>
        public List<ObjectDataHistory> GetAll()
        {
            return repository.GetAllFromObjectDataHistory();
        }

        /// <summary>
        /// Method to Insert one ObjectDataHistory object in the repository
        /// </summary>
        /// <param name="domainObject">ObjectDataHistory</param>
        /// <returns>ObjectDataHistory</returns>
        public ObjectDataHistory InsertOne(ObjectDataHistory domainObject)
        {
            // The same instance is returned, so any values the repository sets on it during Add
            // are visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Method to Insert many ObjectDataHistory objects into the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectDataHistory></param>
        /// <returns>List<ObjectDataHistory></returns>
        public List<ObjectDataHistory> InsertMany(List<ObjectDataHistory> domainObject)
        {
            List<ObjectDataHistory> result = new List<ObjectDataHistory>();
            // Items are added one at a time with no rollback; if one Add throws, the earlier items
            // stay stored and nothing is returned.
            foreach (ObjectDataHistory item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Method to Update one ObjectDataHistory object within the repository
        /// </summary>
        /// <param name="domainObject">ObjectDataHistory</param>
        public void UpdateOne(ObjectDataHistory domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Method to Update many ObjectDataHistory objects within the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectDataHistory></param>
        public void UpdateMany(List<ObjectDataHistory> domainObject)
        {
            // Saves run one by one; a failure part way leaves the earlier items saved.
            foreach (ObjectDataHistory item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Method to Delete one ObjectDataHistory object from the repository
        /// </summary>
        /// <param name="domainObject">ObjectDataHistory</param>
        public void DeleteOne(ObjectDataHistory domainObject)
        {
            // Only the ID is used for deletion; the other fields of the object are ignored.
            repository.Remove(domainObject.ObjectDataHistoryID);
            
        }

        /// <summary>
        /// Method to Delete many ObjectDataHistory objects from the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectDataHistory></param>
        public void DeleteMany(List<ObjectDataHistory> domainObject)
        {
            foreach (ObjectDataHistory item in domainObject)
            {
                repository.Remove(item.ObjectDataHistoryID);
            }
        }
        
        /// <summary>
        /// Method to Process Many ObjectDataHistory
        /// </summary>
        /// <param name="items">List<ObjectDataHistory></param>
        public List<ObjectDataHistory> ProcessManyObjectDataHistoryXML(List<ObjectDataHistory> items)
        {
            // The whole batch becomes one XML string that the repository takes in a single call.
            // An empty list still sends the root element with no children.
            string xParam = "<ObjectDataHistorys>";
            foreach (ObjectDataHistory o in items)
            {
                xParam += "<ObjectDataHistory>\r\n";
                    xParam += "<ObjectDataHistoryID>" + o.ObjectDataHistoryID.ToString() + "</ObjectDataHistoryID>\r\n";
                    // String fields go through the escaping helper so that characters such as '<'
                    // or '&' do not break the XML.
                    xParam += "<BelongsTo>" + Global.ReplaceSepciaCharacterXML(o.BelongsTo) + "</BelongsTo>\r\n";
                    xParam += "<RecordID>" + Global.ReplaceSepciaCharacterXML(o.RecordID) + "</RecordID>\r\n";
                    xParam += "<FieldName>" + Global.ReplaceSepciaCharacterXML(o.FieldName) + "</FieldName>\r\n";
                    // Written unescaped because it is formatted from a numeric value.
                    xParam += "<FieldDataType>" + o.FieldDataType.ToString() + "</FieldDataType>\r\n";
                    xParam += "<FieldValue>" + Global.ReplaceSepciaCharacterXML(o.FieldValue) + "</FieldValue>\r\n";
                    xParam += "<Reason>" + Global.ReplaceSepciaCharacterXML(o.Reason) + "</Reason>\r\n";                                     

                    // A null value is sent as an empty element rather than being left out, so
                    // every record carries the same set of elements.
                    if (o.Flags == null)
                        xParam += "<Flags></Flags>\r\n";
                    else
                        xParam += "<Flags>" + o.Flags.Value.ToString() + "</Flags>\r\n";

                    xParam += "<CreatedFrom>" + Global.ReplaceSepciaCharacterXML(o.CreatedFrom) + "</CreatedFrom>\r\n";

                    // The 12-hour clock with an AM/PM marker uses the invariant culture. For
                    // example, 14:05:09 on 3 Feb 2021 gives "2021-02-03 02:05:09 PM", so the
                    // reader of this text must parse it the same way.
                    if (o.CreatedOn == null)
                        xParam += "<CreatedOn></CreatedOn>\r\n";
                    else
                        xParam += "<CreatedOn>" + o.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>\r\n";

                    xParam += "<CreatedBy>" + Global.ReplaceSepciaCharacterXML(o.CreatedBy) + "</CreatedBy>\r\n";
                    

                    // ActionRequired goes through the escaping helper, like the other
                    // string fields.
                    if (String.IsNullOrEmpty(o.ActionRequired))
                        xParam += "<ActionRequired></ActionRequired>\r\n";
                    else
                        xParam += "<ActionRequired>" + Global.ReplaceSepciaCharacterXML(o.ActionRequired) + "</ActionRequired>\r\n";
                xParam += "</ObjectDataHistory>\r\n";
            }
            xParam += "</ObjectDataHistorys>\r\n";
            // The list returned is what the repository gives back, not the items passed in.
            return repository.ProcessManyObjectDataHistoryXML(xParam);
        }

        /// <summary>
        /// Method to Get Many ObjectDataHistory using Field
        /// </summary>
        /// <param name="xmlFields">string</param>
        /// <param name="searchField">string</param>
        /// <param name="extraParameter">string</param>
        public List<ObjectDataHistory> GetManyObjectDataHistoryByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManyObjectDataHistoryByField(xmlFields, searchField, extraParameter);
        }

        /// <summary>
        /// Method to Search for ObjectDataHistory
        /// /// Legend for search parameter SearchInts
        ///     SearchInts 0
        ///         SearchType = "Match"
        ///     SearchInts 1
        ///         SearchType = "Match"
        ///     SearchInts 2
        ///         SearchType = "Match"
        ///     SearchInts 3
        ///         SearchType = "Match"
        ///     SearchInts 4
        ///         SearchType = "Match"
        ///     SearchInts 5
        ///         SearchType = "Match"
        ///     SearchInts 6
        ///         SearchType = "Match"
        ///     SearchInts 7
        ///         SearchType = "Match"
        ///     SearchInts 8
        ///         SearchType = "Match"
        ///     SearchInts 9
        ///         SearchType = "Match"
        ///     SearchInts 10
        ///         SearchType = "Match"
        ///     
        /// Legend for search parameter SearchStrings
        ///     SearchStrings 0
        ///         SearchType = "Contains"
        ///     SearchStrings 1
        ///         SearchType = "Contains"
        ///     SearchStrings 2
        ///         SearchType = "Contains"
        ///     SearchStrings 3
        ///         SearchType = "Contains"
        ///     SearchStrings 4
        ///         SearchType = "Contains"
        ///     SearchStrings 5
        ///         SearchType = "Contains"
        ///     SearchStrings 6
        ///         SearchType = "Contains"
        ///     SearchStrings 7
        ///         SearchType = "Contains"
        ///     
        /// Legend for search parameter SearchDates
        ///     SearchDates 0
        ///         SearchType = "Match"
        ///         Purpose = "CreatedOn"
        /// </summary>
        public List<ObjectDataHistory> Search(WCFSearchParameter domainObject)
        {               
                // Each search slot is read by fixed position, so the caller must fill SearchInts
                // with at least 11 entries, SearchStrings with at least 8 and SearchDates with at
                // least 1, or the indexing throws.
                int? _ObjectDataHistoryID = domainObject.SearchInts[0];
                int? _FieldDataType = domainObject.SearchInts[1];
                int? _BelongsTo = domainObject.SearchInts[2];
                int? _RecordID = domainObject.SearchInts[3];
                int? _FieldName = domainObject.SearchInts[4];
                int? _FieldValue = domainObject.SearchInts[5];
                int? _CreatedFrom = domainObject.SearchInts[6];
                int? _CreatedBy = domainObject.SearchInts[7];
                int? _Reason = domainObject.SearchInts[8];
                int? _Flags = domainObject.SearchInts[9];
                int? _ActionRequired = domainObject.SearchInts[10];

                string _BelongsToString = domainObject.SearchStrings[0];
                string _RecordIDString = domainObject.SearchStrings[1];
                string _FieldNameString = domainObject.SearchStrings[2];
                string _FieldValueString = domainObject.SearchStrings[3];
                string _CreatedFromString = domainObject.SearchStrings[4];
                string _CreatedByString = domainObject.SearchStrings[5];
                string _ReasonString = domainObject.SearchStrings[6];
                string _ActionRequiredString = domainObject.SearchStrings[7];
                
                DateTime? _CreatedOn= domainObject.SearchDates[0];
                
                // Arguments are passed by position in the order the repository method declares,
                // which differs from the order the slots are read above; keep the two in step when
                // adding a field.
                return repository.GetObjectDataHistorySearch(
                    SearchHelper.StringOp(_BelongsTo, _BelongsToString),
                    SearchHelper.StringOp(_RecordID, _RecordIDString),
                    SearchHelper.StringOp(_FieldName, _FieldNameString),
                    _ObjectDataHistoryID,
                    SearchHelper.StringOp(_FieldValue, _FieldValueString),
                    SearchHelper.StringOp(_CreatedFrom, _CreatedFromString),
                    _FieldDataType,
                    SearchHelper.StringOp(_CreatedBy, _CreatedByString),
                    _CreatedOn,
                    SearchHelper.StringOp(_Reason, _ReasonString),
                    _Flags,
                    _ActionRequired,
                    _ActionRequiredString);
        }
}
}
