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
    /// Controller for record locks; records are looked up by RecordID rather than by a separate
    /// lock ID.
    /// </summary>
    public class ObjectLockingDataController: IDALDataBigIntController<ObjectLocking>
    {
        private static ObjectLockingRepository repository;

        static ObjectLockingDataController()
        {
            // Created once per process; all instances share this repository.
            repository = new ObjectLockingRepository("Oblavan");
        }

        /// <summary>
        /// Method to get One ObjectLocking object
        /// </summary>
        /// <param name="iD">long</param>
        /// <returns>ObjectLocking</returns>
        public ObjectLocking GetOne(long iD)
        {
            // The id passed in is treated as a RecordID.
            return repository.GetObjectLockingByRecordID(iD);
        }

        /// <summary>
        /// Method to get Many ObjectLocking object
        /// </summary>
        /// <param name="iD">List<long></param>
        /// <returns>List<ObjectLocking></returns>
        public List<ObjectLocking> GetMany(List<long> iD)
        {
            // Only a null list is rejected; an empty list returns an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for ObjectLocking.GetMany.");

            List<ObjectLocking> domainObjects = new List<ObjectLocking>();
            // One lookup per record id in list order; duplicates repeat.
            foreach (long id in iD)
            {
                domainObjects.Add(repository.GetObjectLockingByRecordID(id));
            }
            return domainObjects;
        }

        /// <summary>
        /// Method to get All ObjectLocking objects
        /// </summary>
        /// <returns>List<ObjectLocking></returns>
        public List<ObjectLocking> GetAll()
        {
            return repository.GetAllFromObjectLocking();
        }

        /// <summary>
        /// Method to Get Many ObjectLocking using Field
        /// </summary>
        /// <param name="xmlFields">string</param>
        /// <param name="searchField">string</param>
        /// <param name="extraParameter">string</param>
        public List<ObjectLocking> GetManyObjectLockingsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManyObjectLockingsByField(xmlFields, searchField, extraParameter);
        }

        /// <summary>
        /// Method to Insert one ObjectLocking object in the repository
        /// </summary>
        /// <param name="domainObject">ObjectLocking</param>
        /// <returns>ObjectLocking</returns>
        public ObjectLocking InsertOne(ObjectLocking domainObject)
        {
            // The same instance is returned after Add.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Method to Insert many ObjectLocking objects into the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectLocking></param>
        /// <returns>List<ObjectLocking></returns>
        public List<ObjectLocking> InsertMany(List<ObjectLocking> domainObject)
        {
            List<ObjectLocking> result = new List<ObjectLocking>();
            // No rollback; if one Add throws, the earlier locks stay stored.
            foreach (ObjectLocking item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Method to Update one ObjectLocking object within the repository
        /// </summary>
        /// <param name="domainObject">ObjectLocking</param>
        public void UpdateOne(ObjectLocking domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Method to Update many ObjectLocking objects within the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectLocking></param>
        public void UpdateMany(List<ObjectLocking> domainObject)
        {
            // Saved one by one; a failure part way leaves the earlier items saved.
            foreach (ObjectLocking item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Method to Delete one ObjectLocking object from the repository
        /// </summary>
        /// <param name="domainObject">ObjectLocking</param>
        public void DeleteOne(ObjectLocking domainObject)
        {
            // Unlike the other two controllers, the whole object goes to Remove, not just an ID.
            repository.Remove(domainObject);
            
        }

        /// <summary>
        /// Method to Delete many ObjectLocking objects from the repository
        /// </summary>
        /// <param name="domainObject">List<ObjectLocking></param>
        public void DeleteMany(List<ObjectLocking> domainObject)
        {
            foreach (ObjectLocking item in domainObject)
            {
                repository.Remove(item);
            }
        }
        
        /// <summary>
        /// Method to Process Many ObjectLocking
        /// </summary>
        /// <param name="items">List<ObjectLocking></param>
        public List<ObjectLocking> ProcessManyObjectLockingXML(List<ObjectLocking> items)
        {
            // One XML document for the batch. There is no lock-ID element; RecordID is the numeric
            // key.
            string xParam = "<ObjectLockings>";
            foreach (ObjectLocking o in items)
            {
                xParam += "<ObjectLocking>\r\n";
                    xParam += "<BelongsTo>" + Global.ReplaceSepciaCharacterXML(o.BelongsTo) + "</BelongsTo>\r\n";
                    xParam += "<RecordID>" + o.RecordID.ToString() + "</RecordID>\r\n";
                    xParam += "<ProgramName>" + Global.ReplaceSepciaCharacterXML(o.ProgramName) + "</ProgramName>\r\n";
                    // The bool formats as "True" or "False".
                    xParam += "<IsLocked>" + o.IsLocked.ToString() + "</IsLocked>\r\n";
                    xParam += "<LockedBy>" + Global.ReplaceSepciaCharacterXML(o.LockedBy) + "</LockedBy>\r\n";
                    // LockedOn is not nullable here, so it is always formatted, using the
                    // invariant-culture 12-hour pattern with an AM/PM marker.
                    xParam += "<LockedOn>" + o.LockedOn.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LockedOn>\r\n";

                    // Written with the escaping helper, like the other string fields.
                    if (String.IsNullOrEmpty(o.ActionRequired))
                        xParam += "<ActionRequired></ActionRequired>\r\n";
                    else
                        xParam += "<ActionRequired>" + Global.ReplaceSepciaCharacterXML(o.ActionRequired) + "</ActionRequired>\r\n";
                xParam += "</ObjectLocking>\r\n";
            }
            xParam += "</ObjectLockings>\r\n";
            return repository.ProcessManyObjectLockingXML(xParam);
        }

        /// <summary>
        /// Method to Search for ObjectLocking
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
        ///     
        /// Legend for search parameter SearchBigInts
        ///     SearchBigInts 0
        ///         SearchType = "Match"
        ///     
        /// Legend for search parameter SearchDates
        ///     SearchDates 0
        ///         SearchType = "Match"
        ///         Purpose = "LockedOn"
        ///     
        /// Legend for search parameter SearchObjects
        /// SearchObjects 0
        ///     SearchType = "Match"
        ///     Purpose = "IsLocked"
        /// </summary>
        public List<ObjectLocking> Search(WCFSearchParameter domainObject)
        {               
                // SearchObjects must be an object array whose slot 0 holds a bool or null; any
                // other type makes the cast throw.
                bool? _IsLocked = (bool?)domainObject.SearchObjects[0];
                int? _LockedBy = domainObject.SearchInts[0];
                int? _BelongsTo = domainObject.SearchInts[1];
                string _BelongsToString = domainObject.SearchStrings[0];
                string _RecordIDString = domainObject.SearchStrings[1];
                string _ProgramNameString = domainObject.SearchStrings[2];
                string _LockedByString = domainObject.SearchStrings[3];
                
                // Slots 2 to 4 of SearchInts are paired with the string slots below, regardless of
                // their variable names.
                int? _ActionRequired = domainObject.SearchInts[2];
                int? _LockedByString1 = domainObject.SearchInts[3];
                int? _ActionRequired1 = domainObject.SearchInts[4];
                
                long? _RecordID = domainObject.SearchBigInts[0];
                
                DateTime? _LockedOn= domainObject.SearchDates[0];
                
                // Pairings are made by position: SearchInts 3 with SearchStrings 0, 2 with 1, and
                // 4 with 2. SearchStrings 3 is passed without a pairing.
                return repository.GetObjectLockingSearch(
                    SearchHelper.StringOp(_LockedByString1, _BelongsToString),
                    _RecordID,
                    SearchHelper.StringOp(_ActionRequired, _RecordIDString),
                    _IsLocked,
                    SearchHelper.StringOp(_ActionRequired1, _ProgramNameString),
                    _LockedOn,
                    _LockedBy,
                    _BelongsTo,
                    _LockedByString);
        }
}
}
