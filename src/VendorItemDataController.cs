/*
 * Provides the data operations for vendor items, which link an ItemID to a VendorID, through one
 * static VendorItemRepository shared by every instance. Reads, inserts, saves and removals call
 * the repository once per item. ProcessManyVendorItemXML sends a batch as one XML document. Search
 * unpacks fixed WCFSearchParameter slots into the repository's search arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A centralised business logic class that houses the logic for VendorItems
    /// </summary>
	public class VendorItemDataController : IDALDataController<VendorItem>
	{
        static VendorItemRepository repository;

        static VendorItemDataController()
        {
        	// The shared repository is created once in the type initializer, and every instance
        	// uses it.
        	repository = new VendorItemRepository("Oblavan");
        }

        /// <summary>
        /// GetOne object
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public VendorItem GetOne(int iD)
        {
            return repository.GetVendorItemByVendorItemID(iD);
        }

        /// <summary>
        /// GetMany records
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<VendorItem> GetMany(List<int> iD)
        {
            // Null throws a plain Exception. An empty list returns an empty result, and repeated
            // ids are each looked up again.
            if (iD == null)
            {
                throw new Exception("You must supply an id for VendorItem.GetMany.");
            }

            List<VendorItem> results = new List<VendorItem>();

            foreach (int identifier in iD)
            {
               results.Add(repository.GetVendorItemByVendorItemID(identifier));
            }

            return results;

        }
        
        /// <summary>
        /// Get all objects
        /// </summary>
        /// <returns></returns>
        public List<VendorItem> GetAll()
        {
            return repository.GetAllFromVendorItem();
        }

        /// <summary>
        /// Insert one domain object
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
	    public VendorItem InsertOne(VendorItem domainObject)
	    {
	        // The object is returned as given after Add.
	        repository.Add(domainObject);
	        return domainObject;
	    }

        /// <summary>
        /// Insert many  VendorItem
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
	    public List<VendorItem> InsertMany(List<VendorItem> domainObject)
	    {
	        List<VendorItem> result = new List<VendorItem>();
	        foreach (VendorItem item in domainObject)
	        {
	            // Add runs before the item joins the result, so an item whose Add threw is never
	            // in the returned list. Items before it are still stored.
	            repository.Add(item);
	            result.Add(item);
	        }
	        return result;
	    }

        /// <summary>
        /// Update one
        /// </summary>
        /// <param name="domainObject"></param>
	    public void UpdateOne(VendorItem domainObject)
	    {
	        repository.Save(domainObject);
	    }

        /// <summary>
        /// Update many  VendorItem
        /// </summary>
        /// <param name="domainObject"></param>
	    public void UpdateMany(List<VendorItem> domainObject)
	    {
	        foreach (VendorItem item in domainObject)
	        {
	            // Items are saved in list order with no rollback if a later save throws.
	            repository.Save(item);
	        }
	    }

        /// <summary>
        /// Delete one
        /// </summary>
        /// <param name="domainObject"></param>
	    public void DeleteOne(VendorItem domainObject)
	    {
            // Deletion uses only VendorItemID.
            repository.Remove(domainObject.VendorItemID);
	    }

        /// <summary>
        /// Delete many  VendorItem
        /// </summary>
        /// <param name="domainObject"></param>
	    public void DeleteMany(List<VendorItem> domainObject)
	    {
	        foreach (VendorItem item in domainObject)
	        {
	            repository.Remove(item.VendorItemID);
	        }
	    }

        /// <summary>
        /// Update many via XML
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<VendorItem> ProcessManyVendorItemXML(List<VendorItem> items)
        {
            StringBuilder sb = new StringBuilder();
            // The root element opens with Append, so the first <VendorItem> sits on the same line.
            sb.Append("<VendorItems>");

            foreach (VendorItem item in items)
            {
                sb.AppendLine("<VendorItem>");
                // VendorItemID, ItemID and VendorID are written on every pass with no null branch.
                // Only VendorPartNumber and ActionRequired are escaped.
                sb.AppendLine("<VendorItemID>" + item.VendorItemID.ToString() + "</VendorItemID>");
                sb.AppendLine("<ItemID>" + item.ItemID.ToString() + "</ItemID>");
                sb.AppendLine("<VendorID>" + item.VendorID.ToString() + "</VendorID>");
                sb.AppendLine("<VendorPartNumber>" + Global.ReplaceSepciaCharacterXML(item.VendorPartNumber) + "</VendorPartNumber>");
                // ActionRequired is escaped, like VendorPartNumber above it.
                if (string.IsNullOrEmpty(item.ActionRequired)) { sb.AppendLine("<ActionRequired></ActionRequired>"); } else { sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }
                sb.AppendLine("</VendorItem>");
            }
            sb.AppendLine("</VendorItems>");

            // One repository call processes the whole document, and the repository's result list
            // is returned.
            return repository.ProcessManyVendorItemXML(sb.ToString());
        }


        /// <summary>
        /// Search for VendorItems
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<VendorItem> Search(WCFSearchParameter domainObject)
        {
            // SearchInts 0 to 4 are VendorItemID, ItemID, the VendorPartNumber int, VendorID and
            // the VendorName int. SearchStrings 0 and 1 are the VendorPartNumber and VendorName
            // text.
            int? _VendorItemID = domainObject.SearchInts[0];
            int? _ItemID = domainObject.SearchInts[1];
            int? _VendorPartNumber = domainObject.SearchInts[2];
            string _VendorPartNumber_Operand = domainObject.SearchStrings[0];
            int? _VendorID = domainObject.SearchInts[3];
            int? _VendorName = domainObject.SearchInts[4];
            string _VendorName_Operand = domainObject.SearchStrings[1];

            // VendorPartNumber's int and string are combined by SearchHelper.StringOp.
            // VendorName's int and string go to the repository as two separate arguments.
            return repository.GetVendorItemSearch(_VendorItemID, _ItemID, SearchHelper.StringOp(_VendorPartNumber, _VendorPartNumber_Operand), _VendorID, _VendorName, _VendorName_Operand);


        }
	}
}
