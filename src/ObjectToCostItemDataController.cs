/*
 * Gives the data layer read, write, delete and search access to cost item links through one shared
 * repository. Single-item calls forward directly, and the many-item calls loop and make one
 * repository call per element. The batch path turns a list into one XML string for a single
 * repository call. Search unpacks positional arrays into the arguments of one repository search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectToCostItemDataController : IDALDataController<ObjectToCostItem> 
    {
        /// <summary>
        /// Shared by all instances and threads; assigned once in the static constructor.
        /// </summary>
        private static ObjectToCostItemRepository repository;

        /// <summary>
        /// If this throws, the class stays unusable for the life of the process, and each later use
        /// raises TypeInitializationException.
        /// </summary>
        static ObjectToCostItemDataController() 
		{
			repository = new ObjectToCostItemRepository("Oblavan");
        }

        public ObjectToCostItem GetOne(int iD)
        {
            return repository.GetObjectToCostItemByObjectToCostItemID(iD);
        }

        /// <summary>
        /// Makes one repository call per id, in input order. An empty list returns an empty list,
        /// and a null list throws before any lookup.
        /// </summary>
        public List<ObjectToCostItem> GetMany(List<int> iD)
        {
            var list = new List<ObjectToCostItem>();
            if (iD == null) { throw new Exception("You must supply an id for ObjectToCostItem.GetMany."); }
            foreach(var id in iD)
            {
                list.Add(repository.GetObjectToCostItemByObjectToCostItemID(id));
            }
            return list;
        }

        public List<ObjectToCostItem> GetAll()
        {
            return repository.GetAllFromObjectToCostItem();
        }

        /// <summary>
        /// Hands back the same instance, so the caller sees any change Add makes to it.
        /// </summary>
        public ObjectToCostItem InsertOne(ObjectToCostItem domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Stops at the first failing Add. Items before it have already been sent to the
        /// repository, and no result list is returned.
        /// </summary>
        public List<ObjectToCostItem> InsertMany(List<ObjectToCostItem> domainObject) 
        {
            var result = new List<ObjectToCostItem>();
            foreach (var objectToCostItem in domainObject)
            {
                repository.Add(objectToCostItem);
                result.Add(objectToCostItem);
            }
            return result;
        }

        public void UpdateOne(ObjectToCostItem domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ObjectToCostItem> domainObject)
        {
            foreach (var objectToCostItem in domainObject)
            {
                repository.Save(objectToCostItem);
            }
        }

        /// <summary>
        /// Deletes by key only; the rest of the object is ignored.
        /// </summary>
        public void DeleteOne(ObjectToCostItem domainObject)
        {
            repository.Remove(domainObject.ObjectToCostItemID);
        }

        public void DeleteMany(List<ObjectToCostItem> domainObject)
        {
            foreach (var objectToCostItem in domainObject)
            {
                repository.Remove(objectToCostItem.ObjectToCostItemID);
            }
        }
		
		/// <summary>
		/// Serializes each item into an ObjectToCostItem element in a fixed field order and passes
		/// the whole document to the repository in one call. Unlike the caveat batch, this method
		/// takes no transaction parameter. Null nullable values become empty elements, and an empty
		/// list yields just the root tags.
		/// </summary>
		public List<ObjectToCostItem> ProcessManyObjectToCostItemXML(List<ObjectToCostItem> items)
        {
            StringBuilder sbItems = new StringBuilder("<ObjectToCostItems>");
            foreach (ObjectToCostItem item in items)
            {
               sbItems.AppendLine("<ObjectToCostItem>");
			   sbItems.AppendLine("<ObjectToCostItemID>" + item.ObjectToCostItemID.ToString() + "</ObjectToCostItemID>");
			   sbItems.AppendLine("<BelongsTo>" + (Global.ReplaceSepciaCharacterXML(item.BelongsTo)) + "</BelongsTo>");
			   sbItems.AppendLine("<RecordID>" + (Global.ReplaceSepciaCharacterXML(item.RecordID)) + "</RecordID>");
			   sbItems.AppendLine("<CostItemID>" + item.CostItemID.ToString() + "</CostItemID>");
			   if (item.Price == null) { sbItems.AppendLine("<Price></Price>"); } else {
			   // Price uses the invariant culture, so the decimal separator is always a dot: 12.5
			   // is written as 12.5 even under a culture that would write 12,5.
			   sbItems.AppendLine("<Price>" + item.Price.Value.ToString(CultureInfo.InvariantCulture) + "</Price>"); }
			   if (item.Flags == null) { sbItems.AppendLine("<Flags></Flags>"); } else {
			   sbItems.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }
			   if (item.CreatedOn == null) { sbItems.AppendLine("<CreatedOn></CreatedOn>"); } else {
			   // Same 12-hour format with an AM/PM marker as the other dates, so 14:05:09 becomes
			   // 02:05:09 PM.
			   sbItems.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
			   sbItems.AppendLine("<CreatedBy>" + (Global.ReplaceSepciaCharacterXML(item.CreatedBy)) + "</CreatedBy>");
			   if (item.LastUpdatedOn == null) { sbItems.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else {
			   sbItems.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
			   sbItems.AppendLine("<LastUpdatedBy>" + (Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy)) + "</LastUpdatedBy>");
			   // ActionRequired is written with special-character replacement.
			   if (string.IsNullOrEmpty(item.ActionRequired)){ sbItems.AppendLine("<ActionRequired></ActionRequired>"); } else {
			   sbItems.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }
			   sbItems.AppendLine("</ObjectToCostItem>");
			}
            sbItems.AppendLine("</ObjectToCostItems>");

           return repository.ProcessManyObjectToCostItemXML(sbItems.ToString());
        }
		
        /// <summary>
        /// Positions are fixed: SearchObjects[0] is the price, SearchInts uses indexes 0 to 6 and
        /// SearchStrings uses 0 to 2. A collection with missing slots makes the indexing throw.
        /// </summary>
        public List<ObjectToCostItem> Search(WCFSearchParameter domainObject)
        {
            var parameters = domainObject.SearchObjects;
            var ints = domainObject.SearchInts;
            var strings = domainObject.SearchStrings;
            var objectToCostItemId = ints[0];
            var belongsTo = strings[0];
            var recordId = strings[1];
            var costItemId = ints[1];
            // Unboxing to decimal? needs a boxed decimal or null; a boxed double or int throws
            // InvalidCastException.
            var price = (decimal?)parameters[0];
            var flags = ints[2];
            var createdBy = ints[3];
            var createdBy_op = ints[4];
            var lastUpdatedBy = ints[5];
            var lastUpdatedBy_op = ints[6];
            var actionRequired = strings[2];

            // The argument order must match the repository method's parameters one for one, since
            // every argument is passed by position.
            return repository.GetObjectToCostItemSearch(objectToCostItemId
                ,SearchHelper.StringOp(createdBy, belongsTo)
                ,SearchHelper.StringOp(createdBy_op, recordId)
                ,costItemId, price, flags, lastUpdatedBy
                ,lastUpdatedBy_op, actionRequired);
        }
    }
}
