/*
 * Gives the data layer read, write, delete and search access to caveat links by forwarding each
 * call to one shared repository. Single-item operations map straight to a repository call. The
 * many-item operations loop over their input and make one repository call per element. The batch
 * path instead turns a whole list into one XML document and hands that string, with an optional
 * transaction, to the repository in a single call. Search unpacks a positional parameter object
 * into typed values before making one repository search call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectToCaveatDataController : IDALDataController<ObjectToCaveat> 
    {
        /// <summary>
        /// Static, so every controller instance and every thread shares this one repository; the
        /// static constructor sets it once.
        /// </summary>
        private static ObjectToCaveatRepository repository;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. If the
        /// repository constructor throws here, the runtime caches the failure, and every later use
        /// of this class throws TypeInitializationException.
        /// </summary>
        static ObjectToCaveatDataController() 
		{
			repository = new ObjectToCaveatRepository("Oblavan");
        }

        public ObjectToCaveat GetOne(int iD)
        {
            return repository.GetObjectToCaveatByObjectToCaveatID(iD);
        }

        /// <summary>
        /// Fetches one id at a time, so n ids cost n repository calls. Results keep the input
        /// order, and a duplicate id yields a duplicate entry. An empty list returns an empty list
        /// without touching the repository.
        /// </summary>
        public List<ObjectToCaveat> GetMany(List<int> iD)
        {
            var list = new List<ObjectToCaveat>();
            // A null list is rejected up front with a plain Exception rather than failing inside
            // the loop.
            if (iD == null) { throw new Exception("You must supply an id for ObjectToCaveat.GetMany."); }
            foreach(var id in iD)
            {
                list.Add(repository.GetObjectToCaveatByObjectToCaveatID(id));
            }
            return list;
        }

        public List<ObjectToCaveat> GetAll()
        {
            return repository.GetAllFromObjectToCaveat();
        }

        /// <summary>
        /// Returns the same reference it was given, so the caller sees any change Add makes to that
        /// object.
        /// </summary>
        public ObjectToCaveat InsertOne(ObjectToCaveat domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one by one in list order. If an Add throws, the loop stops, later items are
        /// not attempted and no list is returned, while earlier items have already been passed to
        /// the repository.
        /// </summary>
        public List<ObjectToCaveat> InsertMany(List<ObjectToCaveat> domainObject) 
        {
            var result = new List<ObjectToCaveat>();
            foreach (var objectToCaveat in domainObject)
            {
                repository.Add(objectToCaveat);
                result.Add(objectToCaveat);
            }
            return result;
        }

        public void UpdateOne(ObjectToCaveat domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ObjectToCaveat> domainObject)
        {
            foreach (var objectToCaveat in domainObject)
            {
                repository.Save(objectToCaveat);
            }
        }

        /// <summary>
        /// Only the key is read from the object; its other fields play no part in the delete.
        /// </summary>
        public void DeleteOne(ObjectToCaveat domainObject)
        {
            repository.Remove(domainObject.ObjectToCaveatID);
        }

        public void DeleteMany(List<ObjectToCaveat> domainObject)
        {
            foreach (var objectToCaveat in domainObject)
            {
                repository.Remove(objectToCaveat.ObjectToCaveatID);
            }
        }
		
		/// <summary>
		/// Builds one XML document with an ObjectToCaveat element per item and sends it to the
		/// repository in a single call, inside the caller's transaction when one is given and with
		/// null otherwise. The element order within each item is fixed. A null nullable value
		/// becomes an empty element rather than being left out.
		/// </summary>
		public List<ObjectToCaveat> ProcessManyObjectToCaveatXML(List<ObjectToCaveat> items, DbTransaction dbTransaction = null)
        {
            // The root tag is seeded without a newline, so an empty list produces the opening and
            // closing root tags on one line, followed by a line break.
            StringBuilder sbItems = new StringBuilder("<ObjectToCaveats>");
            foreach (ObjectToCaveat item in items)
            {
               sbItems.AppendLine("<ObjectToCaveat>");
			   sbItems.AppendLine("<ObjectToCaveatID>" + item.ObjectToCaveatID.ToString() + "</ObjectToCaveatID>");
			   if (item.DivisionID == null) { sbItems.AppendLine("<DivisionID></DivisionID>"); } else {
			   sbItems.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>"); }
			   if (item.LocationID == null) { sbItems.AppendLine("<LocationID></LocationID>"); } else {
			   sbItems.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>"); }
			   if (item.JobID == null) { sbItems.AppendLine("<JobID></JobID>"); } else {
			   sbItems.AppendLine("<JobID>" + item.JobID.Value.ToString() + "</JobID>"); }
			   sbItems.AppendLine("<CaveatID>" + item.CaveatID.ToString() + "</CaveatID>");
			   sbItems.AppendLine("<BelongsTo>" + (Global.ReplaceSepciaCharacterXML(item.BelongsTo)) + "</BelongsTo>");
			   sbItems.AppendLine("<RecordID>" + (Global.ReplaceSepciaCharacterXML(item.RecordID)) + "</RecordID>");
			   sbItems.AppendLine("<CaveatText>" + (Global.ReplaceSepciaCharacterXML(item.CaveatText)) + "</CaveatText>");
			   if (item.Flags == null) { sbItems.AppendLine("<Flags></Flags>"); } else {
			   sbItems.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }
			   if (item.SequenceNo == null) { sbItems.AppendLine("<SequenceNo></SequenceNo>"); } else {
			   sbItems.AppendLine("<SequenceNo>" + item.SequenceNo.Value.ToString() + "</SequenceNo>"); }
			   if (item.CreatedOn == null) { sbItems.AppendLine("<CreatedOn></CreatedOn>"); } else {
			   // Dates use a 12-hour clock with an AM/PM marker under the invariant culture, so a
			   // time of 14:05:09 is written as 02:05:09 PM. The tt part is what keeps afternoon
			   // times apart from morning ones.
			   sbItems.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
			   sbItems.AppendLine("<CreatedBy>" + (Global.ReplaceSepciaCharacterXML(item.CreatedBy)) + "</CreatedBy>");
			   if (item.LastUpdatedOn == null) { sbItems.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else {
			   sbItems.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
			   sbItems.AppendLine("<LastUpdatedBy>" + (Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy)) + "</LastUpdatedBy>");
			   // Active is a bool written through ToString, which gives True or False.
			   sbItems.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
			   // ActionRequired and JSONData get the same special-character replacement
			   // used for the other text fields.
			   if (string.IsNullOrEmpty(item.ActionRequired)){ sbItems.AppendLine("<ActionRequired></ActionRequired>"); } else {
			   sbItems.AppendLine("<ActionRequired>" + (Global.ReplaceSepciaCharacterXML(item.ActionRequired)) + "</ActionRequired>"); }
			   // As with ActionRequired, a null or empty value gives an empty element without
			   // calling the replacement helper.
			   if (string.IsNullOrEmpty(item.JSONData)){ sbItems.AppendLine("<JSONData></JSONData>"); } else {
			   sbItems.AppendLine("<JSONData>" + (Global.ReplaceSepciaCharacterXML(item.JSONData)) + "</JSONData>"); }
			   sbItems.AppendLine("</ObjectToCaveat>");
			}
            sbItems.AppendLine("</ObjectToCaveats>");

           return repository.ProcessManyObjectToCaveatXML(sbItems.ToString(), dbTransaction);
        }

        public List<ObjectToCaveat> GetManyObjectToCaveatsByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
        {
           return repository.GetManyObjectToCaveatsByBelongsToAndRecordIDs(belongsTo, xmlFields);
		}
		
		/// <summary>
		/// Pass this method ien a string of Json to return objecttocaveats
		/// </summary>
		public List<ObjectToCaveat> GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs(string belongsTo, string jsonRecordIds)
        {
            return repository.GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs(belongsTo, jsonRecordIds);
        }

        /// <summary>
        /// Reads its inputs by fixed position. SearchObjects[0] is the active-only override,
        /// SearchInts holds eleven values at indexes 0 to 10, SearchStrings four at 0 to 3, and
        /// SearchBigInts one at 0. Shorter collections make the indexing throw, so callers must
        /// fill every slot even when a filter is unused.
        /// </summary>
        public List<ObjectToCaveat> Search(WCFSearchParameter domainObject)
        {
            // Unboxing to bool? accepts a boxed bool or null; any other boxed type throws
            // InvalidCastException.
            var activeOnlyOverride = (bool?)domainObject.SearchObjects[0];
            var ints = domainObject.SearchInts;
            
            var objectToCaveatId = ints[0];
            var divisionId = ints[1];
            var locationId = ints[2];
            var jobId = ints[3];
            var caveatId = ints[4];
            var flags = ints[5];
            var sequenceNo = ints[6];
            var createdBy = ints[7];
            var createdBy_op = ints[8];
            var lastUpdatedBy = ints[9];
            var lastUpdatedBy_op = ints[10];
            
            var strings = domainObject.SearchStrings;
            
            var belongsTo = strings[0];
            var recordId = strings[1];
            var caveatText = strings[2];
            var actionRequired = strings[3];

            var bigints = domainObject.SearchBigInts;

            var created_to_ticks = bigints[0];
                        
            // Arguments are positional, so their order here must match the repository method's
            // parameter list exactly. divisionId and flags are cast to short? before they are
            // passed.
            return repository.GetObjectToCaveatSearch(
                objectToCaveatId
                ,(short?)divisionId
                ,locationId
                ,created_to_ticks
                ,jobId
                ,SearchHelper.StringOp(sequenceNo, belongsTo)
                ,SearchHelper.StringOp(createdBy, recordId)
                ,SearchHelper.StringOp(createdBy_op, caveatText)
                ,caveatId
                ,(short?)flags
                ,lastUpdatedBy
                ,lastUpdatedBy_op
                ,actionRequired
                ,activeOnlyOverride
                );
        }


        /// <summary>
        /// The string goes to the repository unchanged; any parsing of the collection happens
        /// there.
        /// </summary>
        public List<ObjectToCaveat> SearchByBelongsToCollection(string belognsTos)
        {
            return repository.SearchByBelongsToCollection(belognsTos);
        }

    }
}
