/*
 * Gives the data layer read, write, delete and search access to source-system links through one
 * shared repository. Single-item calls forward directly, and the many-item calls loop with one
 * repository call per element. The batch path serializes a list into one XML string for a single
 * repository call. Search reads positional arrays and forwards the values to one repository
 * search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectToSourceSystemDataController : IDALDataController<ObjectToSourceSystem> 
    {
        /// <summary>
        /// One repository for the whole process, shared by every instance and set only in the
        /// static constructor.
        /// </summary>
        private static ObjectToSourceSystemRepository repository;

        /// <summary>
        /// A failure here leaves the class unusable; every later use throws
        /// TypeInitializationException.
        /// </summary>
        static ObjectToSourceSystemDataController() 
		{
			repository = new ObjectToSourceSystemRepository("Oblavan");
        }

        public ObjectToSourceSystem GetOne(int iD)
        {
            return repository.GetObjectToSourceSystemByObjectToSourceSystemID(iD);
        }

        /// <summary>
        /// One lookup per id in input order. Duplicates give duplicate entries, an empty list gives
        /// an empty result and a null list throws.
        /// </summary>
        public List<ObjectToSourceSystem> GetMany(List<int> iD)
        {
            var list = new List<ObjectToSourceSystem>();
            if (iD == null) { throw new Exception("You must supply an id for ObjectToSourceSystem.GetMany."); }
            foreach(var id in iD)
            {
                list.Add(repository.GetObjectToSourceSystemByObjectToSourceSystemID(id));
            }
            return list;
        }

        public List<ObjectToSourceSystem> GetAll()
        {
            return repository.GetAllFromObjectToSourceSystem();
        }

        public ObjectToSourceSystem InsertOne(ObjectToSourceSystem domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added in order. An exception stops the loop after earlier items were already
        /// handed to the repository, and no result is returned.
        /// </summary>
        public List<ObjectToSourceSystem> InsertMany(List<ObjectToSourceSystem> domainObject) 
        {
            var result = new List<ObjectToSourceSystem>();
            foreach (var objectToSourceSystem in domainObject)
            {
                repository.Add(objectToSourceSystem);
                result.Add(objectToSourceSystem);
            }
            return result;
        }

        public void UpdateOne(ObjectToSourceSystem domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ObjectToSourceSystem> domainObject)
        {
            foreach (var objectToSourceSystem in domainObject)
            {
                repository.Save(objectToSourceSystem);
            }
        }

        /// <summary>
        /// Only the key of the passed object is used.
        /// </summary>
        public void DeleteOne(ObjectToSourceSystem domainObject)
        {
            repository.Remove(domainObject.ObjectToSourceSystemID);
        }

        public void DeleteMany(List<ObjectToSourceSystem> domainObject)
        {
            foreach (var objectToSourceSystem in domainObject)
            {
                repository.Remove(objectToSourceSystem.ObjectToSourceSystemID);
            }
        }
		
		/// <summary>
		/// Writes one ObjectToSourceSystem element per item in a fixed order and sends the document
		/// in a single repository call, with no transaction parameter. An empty list produces only
		/// the root tags.
		/// </summary>
		public List<ObjectToSourceSystem> ProcessManyObjectToSourceSystemXML(List<ObjectToSourceSystem> items)
        {
            StringBuilder sbItems = new StringBuilder("<ObjectToSourceSystems>");
            foreach (ObjectToSourceSystem item in items)
            {
               sbItems.AppendLine("<ObjectToSourceSystem>");
			   sbItems.AppendLine("<ObjectToSourceSystemID>" + item.ObjectToSourceSystemID.ToString() + "</ObjectToSourceSystemID>");
			   sbItems.AppendLine("<BelongTo>" + (Global.ReplaceSepciaCharacterXML(item.BelongTo)) + "</BelongTo>");
			   // RecordID is nullable and numeric here, written as a plain number, or as an empty
			   // element when null.
			   if (item.RecordID == null) { sbItems.AppendLine("<RecordID></RecordID>"); } else {
			   sbItems.AppendLine("<RecordID>" + item.RecordID.Value.ToString() + "</RecordID>"); }
			   if (item.SourceSystemID == null) { sbItems.AppendLine("<SourceSystemID></SourceSystemID>"); } else {
			   sbItems.AppendLine("<SourceSystemID>" + item.SourceSystemID.Value.ToString() + "</SourceSystemID>"); }
			   sbItems.AppendLine("<SourceSystemRecordID>" + (Global.ReplaceSepciaCharacterXML(item.SourceSystemRecordID)) + "</SourceSystemRecordID>");
			   // ActionRequired is written with special-character replacement.
			   if (string.IsNullOrEmpty(item.ActionRequired)){ sbItems.AppendLine("<ActionRequired></ActionRequired>"); } else {
			   sbItems.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }
			   sbItems.AppendLine("</ObjectToSourceSystem>");
			}
            sbItems.AppendLine("</ObjectToSourceSystems>");

           return repository.ProcessManyObjectToSourceSystemXML(sbItems.ToString());
        }
		
        /// <summary>
        /// Inputs come by position: SearchInts indexes 0 to 5, SearchStrings 0 to 3 and
        /// SearchBigInts 0. Every slot must exist or the indexing throws.
        /// </summary>
        public List<ObjectToSourceSystem> Search(WCFSearchParameter domainObject)
        {
            var ints = domainObject.SearchInts;
            var strings = domainObject.SearchStrings;

            var recordID = ints[0];

            var belongTo = strings[0];

            var objectToSourceSsytemId = ints[1];
            var objectToSourceSsytemId_op = ints[2];
            var sourceSystemId = ints[3];
            var sourceSystemId_op = ints[4];

            var sourceSsytemRecordId = strings[1];

            var lastUpdatedBy = ints[5];
            // The created-by filter and its operator are read from the string collection, not from
            // the integers.
            var createdBy = strings[2];
            var createdBy_op = strings[3];
            
            var bigints = domainObject.SearchBigInts;
            var created_to_ticks = bigints[0];

            // Arguments are passed by position and must stay in the repository method's parameter
            // order.
            return repository.GetObjectToSourceSystemSearch(
                recordID,
                SearchHelper.StringOp(objectToSourceSsytemId_op, belongTo),
                objectToSourceSsytemId,
                created_to_ticks,
                SearchHelper.StringOp(sourceSystemId, sourceSsytemRecordId),
                sourceSystemId_op,
                lastUpdatedBy,
                createdBy,
                createdBy_op
                );
        }
    }
}
