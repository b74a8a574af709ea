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
    /// Controller for limit rules, built on the same pattern as the history controller and sharing
    /// one static repository.
    /// </summary>
    public class ObjectLimitDataController: IDALDataBigIntController<ObjectLimit>
    {
        private static ObjectLimitRepository repository;

        static ObjectLimitDataController()
        {
            // Built once per process by the static constructor; every instance uses this one
            // object.
            repository = new ObjectLimitRepository("Oblavan");
        }

        /// <summary>
        /// Method to get One ObjectLimit object
        /// </summary>
        /// <param name="iD">long</param>
        /// <returns>ObjectLimit</returns>
        public ObjectLimit GetOne(long iD)
        {
            return repository.GetObjectLimitByObjectLimitID(iD);
        }

        /// <summary>
        /// Method to get Many ObjectLimit object
        /// </summary>
        /// <param name="iD">List<long></param>
        /// <returns>List<ObjectLimit></returns>
        public List<ObjectLimit> GetMany(List<long> iD)
        {
            // Only a null list is rejected; an empty list returns an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for ObjectLimit.GetMany.");

            List<ObjectLimit> domainObjects = new List<ObjectLimit>();
            // One lookup per id, in list order; duplicate ids give duplicate entries.
            foreach (long id in iD)
            {
                domainObjects.Add(repository.GetObjectLimitByObjectLimitID(id));
            }
            return domainObjects;
        }

        /// <summary>
        /// Method to get All ObjectLimit objects
        /// </summary>
        /// <returns>List<ObjectLimit></returns>
        public List<ObjectLimit> GetAll()
        {
            return repository.GetAllFromObjectLimit();
        }

        /// <summary>
        /// Method to Insert one ObjectLimit object in the repository
        /// </summary>
        /// <param name="domainObject">ObjectLimit</param>
        /// <returns>ObjectLimit</returns>
        public ObjectLimit InsertOne(ObjectLimit domainObject)
        {
            // The same instance is returned, so values set on it by the repository during Add
            // reach the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Method to Insert many ObjectLimit objects into the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectLimit></param>
        /// <returns>List<ObjectLimit></returns>
        public List<ObjectLimit> InsertMany(List<ObjectLimit> domainObject)
        {
            List<ObjectLimit> result = new List<ObjectLimit>();
            // Added one at a time with no rollback; a failure part way leaves the earlier items
            // stored.
            foreach (ObjectLimit item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Method to Update one ObjectLimit object within the repository
        /// </summary>
        /// <param name="domainObject">ObjectLimit</param>
        public void UpdateOne(ObjectLimit domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Method to Update many ObjectLimit objects within the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectLimit></param>
        public void UpdateMany(List<ObjectLimit> domainObject)
        {
            // Saved one by one; a failure part way leaves the earlier items saved.
            foreach (ObjectLimit item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Method to Delete one ObjectLimit object from the repository
        /// </summary>
        /// <param name="domainObject">ObjectLimit</param>
        public void DeleteOne(ObjectLimit domainObject)
        {
            // Deletes by ID only.
            repository.Remove(domainObject.ObjectLimitID);
            
        }

        /// <summary>
        /// Method to Delete many ObjectLimit objects from the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectLimit></param>
        public void DeleteMany(List<ObjectLimit> domainObject)
        {
            foreach (ObjectLimit item in domainObject)
            {
                repository.Remove(item.ObjectLimitID);
            }
        }
        
        /// <summary>
        /// Method to Process Many ObjectLimit
        /// </summary>
        /// <param name="items">List<ObjectLimit></param>
        public List<ObjectLimit> ProcessManyObjectLimitXML(List<ObjectLimit> items)
        {
            // Builds one XML document for the whole batch; an empty list sends a root element with
            // no children.
            string xParam = "<ObjectLimits>";
            foreach (ObjectLimit o in items)
            {
                xParam += "<ObjectLimit>\r\n";
                    xParam += "<ObjectLimitID>" + o.ObjectLimitID.ToString() + "</ObjectLimitID>\r\n";
                    xParam += "<BelongsTo>" + Global.ReplaceSepciaCharacterXML(o.BelongsTo) + "</BelongsTo>\r\n";
                    xParam += "<RecordID>" + Global.ReplaceSepciaCharacterXML(o.RecordID) + "</RecordID>\r\n";
                    // Numeric values are written without the escaping helper.
                    xParam += "<LimitTypeID>" + o.LimitTypeID.ToString() + "</LimitTypeID>\r\n";
                    xParam += "<Operator1>" + Global.ReplaceSepciaCharacterXML(o.Operator1) + "</Operator1>\r\n";
                    xParam += "<Operand1>" + Global.ReplaceSepciaCharacterXML(o.Operand1) + "</Operand1>\r\n";
                    xParam += "<Operator2>" + Global.ReplaceSepciaCharacterXML(o.Operator2) + "</Operator2>\r\n";
                    xParam += "<Operand2>" + Global.ReplaceSepciaCharacterXML(o.Operand2) + "</Operand2>\r\n";

                    // A null UnitID is sent as an empty element so that the element is always
                    // present.
                    if (o.UnitID == null)
                        xParam += "<UnitID></UnitID>\r\n";
                    else
                        xParam += "<UnitID>" + o.UnitID.Value.ToString() + "</UnitID>\r\n";

                    xParam += "<Outcome>" + Global.ReplaceSepciaCharacterXML(o.Outcome) + "</Outcome>\r\n";
                    xParam += "<OutcomeColour>" + Global.ReplaceSepciaCharacterXML(o.OutcomeColour) + "</OutcomeColour>\r\n";

                    xParam += "<CreatedBy>" + Global.ReplaceSepciaCharacterXML(o.CreatedBy) + "</CreatedBy>\r\n";

                    // Both timestamps use the 12-hour pattern with an AM/PM marker, e.g.
                    // "2021-02-03 02:05:09 PM", formatted with the invariant culture.
                    if (o.CreatedOn == null)
                        xParam += "<CreatedOn></CreatedOn>\r\n";
                    else
                        xParam += "<CreatedOn>" + o.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>\r\n";
                    xParam += "<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(o.LastUpdatedBy) + "</LastUpdatedBy>\r\n";

                    if (o.LastUpdatedOn == null)
                        xParam += "<LastUpdatedOn></LastUpdatedOn>\r\n";
                    else
                        xParam += "<LastUpdatedOn>" + o.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>\r\n";

                    // Written with the escaping helper, like the other string fields.
                    if (String.IsNullOrEmpty(o.ActionRequired))
                        xParam += "<ActionRequired></ActionRequired>\r\n";
                    else
                        xParam += "<ActionRequired>" + Global.ReplaceSepciaCharacterXML(o.ActionRequired) + "</ActionRequired>\r\n";
                xParam += "</ObjectLimit>\r\n";
            }
            xParam += "</ObjectLimits>\r\n";
            return repository.ProcessManyObjectLimitXML(xParam);
        }

        /// <summary>
        /// Method to Search for ObjectLimit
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
        ///     
        /// Legend for search parameter SearchBigInts
        ///     SearchBigInts 0
        ///         SearchType = "Match"
        /// </summary>
        public List<ObjectLimit> Search(WCFSearchParameter domainObject)
        {               
                // Reads by fixed position: SearchInts needs at least 10 entries, SearchStrings at
                // least 7 and SearchBigInts at least 1.
                int? _ObjectLimitID = domainObject.SearchInts[0];
                int? _LimitTypeID = domainObject.SearchInts[1];
                int? _BelongsTo = domainObject.SearchInts[2];
                int? _RecordID = domainObject.SearchInts[3];
                int? _Operator1 = domainObject.SearchInts[4];
                int? _Operand1 = domainObject.SearchInts[5];
                int? _Operator2 = domainObject.SearchInts[6];
                int? _Operand2 = domainObject.SearchInts[7];
                int? _UnitID = domainObject.SearchInts[8];
                int? _Outcome = domainObject.SearchInts[9];

                string _BelongsToString = domainObject.SearchStrings[0];
                string _RecordIDString = domainObject.SearchStrings[1];
                string _Operator1String = domainObject.SearchStrings[2];
                string _Operand1String = domainObject.SearchStrings[3];
                string _Operator2String = domainObject.SearchStrings[4];
                string _Operand2String = domainObject.SearchStrings[5];
                // This slot is passed through as a plain string, not combined through
                // SearchHelper.StringOp.
                string _OutcomeColour = domainObject.SearchStrings[6];
                
                long? _ObjectLimitIDBig = domainObject.SearchBigInts[0];
                
                // Order must match the repository signature; the big-int ID comes first here, and
                // the int ID is passed as well.
                return repository.GetObjectLimitSearch(
                    _ObjectLimitIDBig,
                    SearchHelper.StringOp(_BelongsTo, _BelongsToString),
                    SearchHelper.StringOp(_RecordID, _RecordIDString),
                    _ObjectLimitID,
                    SearchHelper.StringOp(_Operator1, _Operator1String),
                    SearchHelper.StringOp(_Operand1, _Operand1String),
                    SearchHelper.StringOp(_Operator2, _Operator2String),
                    SearchHelper.StringOp(_Operand2, _Operand2String),
                    _LimitTypeID,
                    _UnitID,
                    _Outcome,
                    _OutcomeColour);
        }
}
}
