using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The Data Controller for Item.  Implements the default constructor required for data controllers.
    /// </summary>
    public class ItemDataController : IDALDataController<Item>
    {
        /// <summary>
        /// Define the repository that will be used to fetch data.
        /// </summary>
        private static DataAccess.ItemRepository repository;

        /// <summary>
        /// The static constructor runs once per AppDomain, so every ItemDataController instance
        /// shares this one repository and its connection name.
        /// </summary>
        static ItemDataController()
        {
            // Instantiate repository to get data.
            repository = new DataAccess.ItemRepository("Oblavan");
        }

        /// <summary>
        /// Retrieve a single Item by it's ID.
        /// </summary>
        /// <param name="iD">The primary key to use for retreival.</param>
        /// <returns>The object instance that represents the supplied ID.</returns>
        public Item GetOne(int iD)
        {
            // Whatever the repository returns for an unknown ID is passed straight back. This
            // method adds no not-found check of its own.
            return repository.GetItemByItemID(iD);
        }

        /// <summary>
        /// Retrieve many Item objects.
        /// </summary>
        /// <param name="iD">List of primary keys to use for retreival.</param>
        /// <returns>The list of object instances that represent the supplied parameters.</returns>
        public List<Item> GetMany(List<int> iD)
        {
            // A null list is rejected, but an empty list is allowed and yields an empty result
            // without touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Item.GetMany.");
            }

            List<Item> values = new List<Item>();

            // There is one repository round trip per ID, and results keep the input order. A
            // duplicate ID is fetched again and appears twice.
            foreach (int aID in iD)
            {
                // Whatever the repository returns for an ID that has no row is added to the result
                // as it stands, so the result has the same count as the input.
                values.Add(repository.GetItemByItemID(aID));
            }

            return values;
        }

        /// <summary>
        /// Retrieve all Item objects.   The get has been set up to NOT take any parameters.  This will return a list of
        /// all Item objects in the database.   
        /// </summary>
        /// <returns>The list of object instances that exist in the data store.</returns>
        public List<Item> GetAll()
        {
            return repository.GetAllFromItem();
        }

        /// <summary>
        /// Insert the supplied instance into the data store.
        /// </summary>
        /// <param name="domainObject">The Item instance that contains the data that needs to be added to the data store.</param>
        /// <returns>A reference to the supplied instance.</returns>
        public Item InsertOne(Item domainObject)
        {
            // The same instance is returned, so any values the repository sets on it during Add
            // are visible to the caller.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Insert the supplied instances into the data store.
        /// </summary>
        /// <param name="domainObject">The list of Item instances that contains the data that needs to be added to the data store.</param>
        /// <returns>A list of the inserted Item objects.</returns>
        public List<Item> InsertMany(List<Item> domainObject)
        {
            List<Item> values = new List<Item>();

            // Each item is added on its own with no shared transaction, so a failure part way
            // leaves the earlier items already stored. A null list throws on enumeration.
            foreach (Item anItem in domainObject)
            {
                repository.Add(anItem);
                values.Add(anItem);
            }

            return values;
        }

        /// <summary>
        /// Update the supplied instance in the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the Item that needs to be saved.</param>
        public void UpdateOne(Item domainObject)
        {
            // Update the persistence source.
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update the supplied instances in the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the Items that need to be saved.</param>
        public void UpdateMany(List<Item> domainObject)
        {
            // Each save is independent. An exception stops the loop and leaves earlier items saved
            // and later ones untouched.
            foreach (Item anItem in domainObject)
            {
                repository.Save(anItem);
            }
        }

        /// <summary>
        /// Delete the supplied object from the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the Item instance that contains the details that must be removed from the data store.</param>
        public void DeleteOne(Item domainObject)
        {
            // Delete the item from the data store.
            repository.Remove(domainObject.ItemID);
        }

        /// <summary>
        /// Delete the supplied objects from the data store.
        /// </summary>
        /// <param name="domainObject">A reference to the Item instances that contain the details that must be removed from the data store.</param>
        public void DeleteMany(List<Item> domainObject)
        {
            // Only ItemID is used for deletion, so the other fields of each item are ignored.
            foreach (Item anItem in domainObject)
            {
                // Delete the item from the data store.
                repository.Remove(anItem.ItemID);
            }
        }

        /// <summary>
        /// Builds one XML document for the whole batch and hands it to the repository in a single
        /// call. An empty list still sends an empty &lt;Items&gt; root.
        /// </summary>
        public List<Item> ProcessManyItemXML(List<Item> items)
        {
            // The root tag goes in without a line break, and every later element is added with
            // AppendLine. The repository receives this whole string as its input.
            StringBuilder processString = new StringBuilder("<Items>");
            foreach (Item item in items)
            {
                processString.AppendLine("<Item>");
                processString.AppendLine("<ItemID>" + item.ItemID.ToString() + "</ItemID>");
                // Free-text fields are passed through Global.ReplaceSepciaCharacterXML before
                // being placed between tags, so that markup characters in the values do not change
                // the document structure.
                processString.AppendLine("<ItemCode>" + Global.ReplaceSepciaCharacterXML(item.ItemCode) + "</ItemCode>");
                processString.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                // Nullable values are written as an empty element rather than being left out, so
                // every Item node carries the same set of child elements.
                if (item.CreatedOn == null)
                    processString.AppendLine("<CreatedOn></CreatedOn>");
                else
                    processString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                processString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    processString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    processString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                processString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // A bool writes as True or False.
                processString.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                processString.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(item.Type) + "</Type>");
                processString.AppendLine("<SubType>" + Global.ReplaceSepciaCharacterXML(item.SubType) + "</SubType>");
                processString.AppendLine("<Manufacturer>" + Global.ReplaceSepciaCharacterXML(item.Manufacturer) + "</Manufacturer>");
                if (item.DefaultCost == null)
                    processString.AppendLine("<DefaultCost></DefaultCost>");
                else
                    processString.AppendLine("<DefaultCost>" + item.DefaultCost.Value.ToString(CultureInfo.InvariantCulture) + "</DefaultCost>");
                if (item.DefaultCurrencyID == null)
                    processString.AppendLine("<DefaultCurrencyID></DefaultCurrencyID>");
                else
                    processString.AppendLine("<DefaultCurrencyID>" + item.DefaultCurrencyID.Value.ToString() + "</DefaultCurrencyID>");
                if (item.DefaultQuantity == null)
                    processString.AppendLine("<DefaultQuantity></DefaultQuantity>");
                else
                    processString.AppendLine("<DefaultQuantity>" + item.DefaultQuantity.Value.ToString(CultureInfo.InvariantCulture) + "</DefaultQuantity>");
                if (item.DefaultVendorID == null)
                    processString.AppendLine("<DefaultVendorID></DefaultVendorID>");
                else
                    processString.AppendLine("<DefaultVendorID>" + item.DefaultVendorID.Value.ToString() + "</DefaultVendorID>");
                processString.AppendLine("<DefaultStorageLocation>" + Global.ReplaceSepciaCharacterXML(item.DefaultStorageLocation) + "</DefaultStorageLocation>");
                if (item.DefaultUnitID == null)
                    processString.AppendLine("<DefaultUnitID></DefaultUnitID>");
                else
                    processString.AppendLine("<DefaultUnitID>" + item.DefaultUnitID.Value.ToString() + "</DefaultUnitID>");
                if (item.ThresholdMinQty == null)
                    processString.AppendLine("<ThresholdMinQty></ThresholdMinQty>");
                else
                    processString.AppendLine("<ThresholdMinQty>" + item.ThresholdMinQty.Value.ToString(CultureInfo.InvariantCulture) + "</ThresholdMinQty>");
                if (item.ThresholdMaxQty == null)
                    processString.AppendLine("<ThresholdMaxQty></ThresholdMaxQty>");
                else
                    processString.AppendLine("<ThresholdMaxQty>" + item.ThresholdMaxQty.Value.ToString(CultureInfo.InvariantCulture) + "</ThresholdMaxQty>");
                processString.AppendLine("<Barcode>" + Global.ReplaceSepciaCharacterXML(item.Barcode) + "</Barcode>");
                processString.AppendLine("<EnableInventory>" + item.EnableInventory.ToString() + "</EnableInventory>");
                // LocationID and DivisionID are written with no null check, unlike the nullable
                // fields above.
                processString.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                processString.AppendLine("<DivisionID>" + item.DivisionID.ToString() + "</DivisionID>");
                processString.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                processString.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                if (item.Flags == null)
                    processString.AppendLine("<Flags></Flags>");
                else
                    processString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                if (item.DefaultStorageItemID == null)
                    processString.AppendLine("<DefaultStorageItemID></DefaultStorageItemID>");
                else
                    processString.AppendLine("<DefaultStorageItemID>" + item.DefaultStorageItemID.Value.ToString() + "</DefaultStorageItemID>");
                // Both null and empty produce an empty element. Like the other text fields, a
                // non-empty value is passed through ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    processString.AppendLine("<ActionRequired></ActionRequired>");
                else
                    processString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                processString.AppendLine("</Item>");
            }
            processString.AppendLine("</Items>");
            // What comes back is the repository's list built from the processed XML, not the input
            // instances.
            return repository.ProcessManyItemXML(processString.ToString());
        }

        /// <summary>
        /// SearchObjects, SearchInts and SearchStrings are read by fixed position, so the caller
        /// must fill at least 3, 21 and 10 slots. A shorter array throws IndexOutOfRangeException.
        /// </summary>
        public List<Item> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // The explicit casts require these boxed slots to hold null or the exact nullable
            // type. For example, a boxed int in slot 1 throws InvalidCastException.
            bool? bActive = (bool?)domainObject.SearchObjects[0];
            decimal? dDefaultCost = (decimal?)domainObject.SearchObjects[1];
            bool? bEnableInventory = (bool?)domainObject.SearchObjects[2];
            int? iItemID = domainObject.SearchInts[0];
            int? iDefaultCurrencyID = domainObject.SearchInts[1];
            int? iDefaultQuantity = domainObject.SearchInts[2];
            int? iDefaultVendorID = domainObject.SearchInts[3];
            int? iDefaultUnitID = domainObject.SearchInts[4];
            int? iThresholdMinQty = domainObject.SearchInts[5];
            int? iThresholdMaxQty = domainObject.SearchInts[6];
            int? iLocationID = domainObject.SearchInts[7];
            int? iDivisionID = domainObject.SearchInts[8];
            int? iFlags = domainObject.SearchInts[9];
            int? iDefaultStorageItemID = domainObject.SearchInts[10];
            int? iCreatedByOp = domainObject.SearchInts[11];
            int? iLastUpdatedByOp = domainObject.SearchInts[12];
            int? iBelongsToOp = domainObject.SearchInts[13];
            int? iRecordIDOp = domainObject.SearchInts[14];
            int? iItemCodeOp = domainObject.SearchInts[15];
            int? iDescriptionOp = domainObject.SearchInts[16];
            int? iTypeOp = domainObject.SearchInts[17];
            int? iSubTypeOp = domainObject.SearchInts[18];
            int? iManufacturerOp = domainObject.SearchInts[19];
            int? iDefaultStorageLocationOp = domainObject.SearchInts[20];
            string sItemCode = domainObject.SearchStrings[0];
            string sDescription = domainObject.SearchStrings[1];
            string sManufacturer = domainObject.SearchStrings[2];
            string sDefaultStorageLocation = domainObject.SearchStrings[3];
            string sBarcode = domainObject.SearchStrings[4];
            string sBelongsTo = domainObject.SearchStrings[5];
            string sRecordID = domainObject.SearchStrings[6];
            string sCreatedBy = domainObject.SearchStrings[7];
            string sLastUpdatedBy = domainObject.SearchStrings[8];
            string sActionRequired = domainObject.SearchStrings[9];
            // The argument order must match the repository signature exactly. Each string
            // criterion but the barcode and ActionRequired is combined with its operator slot
            // through SearchHelper.StringOp before being passed on.
            return repository.GetItemSearch(SearchHelper.StringOp(iItemCodeOp, sItemCode), SearchHelper.StringOp(iDescriptionOp, sDescription), bActive, SearchHelper.StringOp(iManufacturerOp, sManufacturer), SearchHelper.StringOp(iDefaultStorageLocationOp, sDefaultStorageLocation), sBarcode, dDefaultCost, iItemID, iDefaultCurrencyID, iDefaultQuantity, SearchHelper.StringOp(iBelongsToOp, sBelongsTo), iDefaultVendorID, iDefaultUnitID, iThresholdMinQty, SearchHelper.StringOp(iRecordIDOp, sRecordID), bEnableInventory, iThresholdMaxQty, (short?)iLocationID, SearchHelper.StringOp(iCreatedByOp, sCreatedBy), SearchHelper.StringOp(iLastUpdatedByOp, sLastUpdatedBy), iDivisionID, iFlags, iDefaultStorageItemID, iManufacturerOp, iDefaultStorageLocationOp, sActionRequired);
        }
    }
}
