/*
 * Exposes Inventory records through the IDALDataController contract by forwarding each call to one
 * InventoryRepository, created once in the static constructor and shared by all instances. Reads,
 * inserts, updates and deletes go to the repository one record at a time, and the list variants
 * loop over those single-record calls in input order. ProcessManyInventoryXML instead turns a
 * whole batch into one XML string and hands it to the repository in a single call, returning the
 * list the repository produces. Search reads a WCFSearchParameter by fixed slot positions and
 * passes the values, in a different order, as the repository's search arguments.
 */
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InventoryDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.Inventory>
    {
        /// <summary>
        /// Static, so one repository is shared by every instance of this controller and by every
        /// thread that uses it; the controller keeps no other state.
        /// </summary>
        private static BraveNor.LIMS.DAL.DataAccess.InventoryRepository repository;
        /// <summary>
        /// Runs once, before the class is first used. If the repository constructor throws, the
        /// runtime wraps the error in a TypeInitializationException, and every later use of the
        /// class fails the same way.
        /// </summary>
        static InventoryDataController()
        {
            repository = new BraveNor.LIMS.DAL.DataAccess.InventoryRepository("Oblavan");
        }
        /// <summary>
        /// Forwards directly to the repository, so for an ID with no record the caller gets
        /// whatever the repository returns.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.Inventory GetOne(int iD)
        {
            return repository.GetInventoryByInventoryID(iD);
        }
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> GetMany(System.Collections.Generic.List<int> iD)
        {
            // A null list is rejected with a general Exception carrying this message. An empty
            // list passes the check and yields an empty result.
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for Inventory.GetMany.");
            }
            System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> ret = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory>();
            // Makes one repository lookup per ID in input order, so each result sits at the same
            // position as its ID. A duplicate ID is looked up twice and appears twice.
            foreach (int id in iD)
                ret.Add(repository.GetInventoryByInventoryID(id));
            return ret;
        }
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> GetAll()
        {
            return repository.GetAllFromInventory();
        }
        /// <summary>
        /// Returns the same instance it was given, so any values repository.Add sets on it are
        /// visible to the caller.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.Inventory InsertOne(BraveNor.LIMS.DAL.BusinessEntities.Inventory domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }
        /// <summary>
        /// Items are added one by one in order. If an Add throws, the items before it have already
        /// been passed to the repository, and the exception propagates with no list returned. A
        /// null list throws NullReferenceException at the foreach.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> InsertMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> domainObject)
        {
            System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> objs = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory>();
            foreach (BraveNor.LIMS.DAL.BusinessEntities.Inventory d in domainObject)
            {
                repository.Add(d);
                // The result holds the very instances from the input, in the same order.
                objs.Add(d);
            }

            return objs;
        }
        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.Inventory domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// Saves each item in turn; an exception from Save stops the loop and leaves the earlier
        /// items already saved.
        /// </summary>
        public void UpdateMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.Inventory d in domainObject)
            {
                repository.Save(d);
            }
        }
        /// <summary>
        /// Only InventoryID is read from the object, so its other fields need not be filled in. A
        /// null object throws NullReferenceException.
        /// </summary>
        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.Inventory domainObject)
        {
            repository.Remove(domainObject.InventoryID);
        }
        public void DeleteMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.Inventory d in domainObject)
            {
                repository.Remove(d.InventoryID);
            }
        }
        /// <summary>
        /// Builds one XML document with one Inventory element per item, each with the same child
        /// elements in a fixed order, and sends it to the repository in a single call. For an empty
        /// list the text is just "&lt;Inventorys&gt;&lt;/Inventorys&gt;" followed by a newline; a
        /// null list throws at the foreach.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> ProcessManyInventoryXML(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> items)
        {
            // The root start tag is the constructor seed rather than an AppendLine, so the first
            // Inventory start tag follows it on the same line.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<Inventorys>");
            foreach (BraveNor.LIMS.DAL.BusinessEntities.Inventory item in items)
            {
                sb.AppendLine("<Inventory>");
                sb.AppendLine("<InventoryID>" + item.InventoryID.ToString() + "</InventoryID>");
                // Free-text fields pass through Global.ReplaceSepciaCharacterXML before going
                // between tags, while numeric and date fields are written as formatted.
                sb.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                if (!item.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else {
                    // The format is a 12-hour clock with an AM/PM designator. For example,
                    // 14:05:09 on 3 March 2021 becomes "2021-03-03 02:05:09 PM". The designator
                    // text comes from the invariant culture, so it is always AM or PM.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // A nullable field with no value still writes its element, just empty, so every
                // item carries the same set of elements. For example, a null LocationID gives
                // "<LocationID></LocationID>" and 7 gives "<LocationID>7</LocationID>".
                if (!item.LocationID.HasValue)
                {
                    sb.AppendLine("<LocationID></LocationID>");
                }
                else {
                    sb.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                }
                if (!item.DivisionID.HasValue)
                {
                    sb.AppendLine("<DivisionID></DivisionID>");
                }
                else {
                    sb.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }
                if (!item.ItemID.HasValue)
                {
                    sb.AppendLine("<ItemID></ItemID>");
                }
                else {
                    sb.AppendLine("<ItemID>" + item.ItemID.Value.ToString() + "</ItemID>");
                }
                sb.AppendLine("<StorageLocation>" + Global.ReplaceSepciaCharacterXML(item.StorageLocation) + "</StorageLocation>");
                if (!item.StorageItemID.HasValue)
                {
                    sb.AppendLine("<StorageItemID></StorageItemID>");
                }
                else {
                    sb.AppendLine("<StorageItemID>" + item.StorageItemID.Value.ToString() + "</StorageItemID>");
                }
                if (!item.UnitID.HasValue)
                {
                    sb.AppendLine("<UnitID></UnitID>");
                }
                else {
                    sb.AppendLine("<UnitID>" + item.UnitID.Value.ToString() + "</UnitID>");
                }
                if (!item.Quantity.HasValue)
                {
                    sb.AppendLine("<Quantity></Quantity>");
                }
                else {
                    // The decimal is formatted with the invariant culture, so the decimal separator
                    // does not depend on the thread's culture.
                    sb.AppendLine("<Quantity>" + item.Quantity.Value.ToString(CultureInfo.InvariantCulture) + "</Quantity>");
                }
                sb.AppendLine("<Status>" + Global.ReplaceSepciaCharacterXML(item.Status) + "</Status>");
                if (!item.AverageCost.HasValue)
                {
                    sb.AppendLine("<AverageCost></AverageCost>");
                }
                else {
                    sb.AppendLine("<AverageCost>" + item.AverageCost.Value.ToString(CultureInfo.InvariantCulture) + "</AverageCost>");
                }
                sb.AppendLine("<PartNumber>" + Global.ReplaceSepciaCharacterXML(item.PartNumber) + "</PartNumber>");
                sb.AppendLine("<LotNumber>" + Global.ReplaceSepciaCharacterXML(item.LotNumber) + "</LotNumber>");
                sb.AppendLine("<SerialNumber>" + Global.ReplaceSepciaCharacterXML(item.SerialNumber) + "</SerialNumber>");
                if (!item.ExpirationDate.HasValue)
                {
                    sb.AppendLine("<ExpirationDate></ExpirationDate>");
                }
                else {
                    sb.AppendLine("<ExpirationDate>" + item.ExpirationDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ExpirationDate>");
                }
                // Active is written without a value check, as its ToString text.
                sb.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                if (!item.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                // ActionRequired is the only text field tested with IsNullOrEmpty. Both null and
                // "" therefore give an empty element, and the helper is called only on non-empty
                // text.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</Inventory>");
            }
            sb.AppendLine("</Inventorys>");

            // The list the repository builds from the XML becomes this method's result.
            return repository.ProcessManyInventoryXML(sb.ToString());
        }
        /// <summary>
        /// Slots are read by fixed index: SearchObjects 0 to 2, SearchInts 0 to 13, SearchStrings 0
        /// to 6 and SearchDates 0, so each collection must reach at least that far. SearchObjects
        /// entries are unboxed by cast, so each must be null or a boxed value of exactly the target
        /// type; for example, a boxed int in the Quantity slot throws InvalidCastException.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Inventory> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            System.Nullable<decimal> _Quantity = (System.Nullable<decimal>)domainObject.SearchObjects[0];
            System.Nullable<bool> _Active = (System.Nullable<bool>)domainObject.SearchObjects[1];
            System.Nullable<decimal> _AverageCost = (System.Nullable<decimal>)domainObject.SearchObjects[2];
            System.Nullable<int> _InventoryID = domainObject.SearchInts[0];
            System.Nullable<int> _LocationIDMin = domainObject.SearchInts[1];
            System.Nullable<int> _LocationIDMax = domainObject.SearchInts[2];
            System.Nullable<int> _DivisionIDMin = domainObject.SearchInts[3];
            System.Nullable<int> _DivisionIDMax = domainObject.SearchInts[4];
            System.Nullable<int> _FlagsMin = domainObject.SearchInts[5];
            // Each Operation slot goes with the SearchStrings entry of the same field;
            // SearchHelper.StringOp combines the two before they reach the repository.
            System.Nullable<int> _DescriptionOperation = domainObject.SearchInts[6];
            System.Nullable<int> _StorageLocationOperation = domainObject.SearchInts[7];
            System.Nullable<int> _StatusOperation = domainObject.SearchInts[8];
            System.Nullable<int> _PartNumberOperation = domainObject.SearchInts[9];
            System.Nullable<int> _LotNumberOperation = domainObject.SearchInts[10];
            System.Nullable<int> _SerialNumberOperation = domainObject.SearchInts[11];
            System.Nullable<int> _LastUpdatedByMin = domainObject.SearchInts[12];
            System.Nullable<int> _StorageItemIDMin = domainObject.SearchInts[13];
            string _Description = domainObject.SearchStrings[0];
            string _StorageLocation = domainObject.SearchStrings[1];
            string _Status = domainObject.SearchStrings[2];
            string _PartNumber = domainObject.SearchStrings[3];
            string _LotNumber = domainObject.SearchStrings[4];
            string _SerialNumber = domainObject.SearchStrings[5];
            string _ActionRequired = domainObject.SearchStrings[6];
            System.Nullable<System.DateTime> _ExpirationDate = domainObject.SearchDates[0];
            // Arguments are positional and ordered to match GetInventorySearch rather than the
            // slot order. SearchInts[1] is converted to a nullable short here, so only values from
            // -32768 to 32767 reach the repository unchanged. ActionRequired goes through without
            // StringOp.
            return repository.GetInventorySearch(SearchHelper.StringOp(_DescriptionOperation, _Description), _InventoryID, domainObject.SearchInts[1] != null ? (System.Nullable<short>)domainObject.SearchInts[1].Value : null, _LocationIDMax, SearchHelper.StringOp(_StorageLocationOperation, _StorageLocation), _DivisionIDMin, _DivisionIDMax, _AverageCost, SearchHelper.StringOp(_StatusOperation, _Status), _Quantity, SearchHelper.StringOp(_PartNumberOperation, _PartNumber), SearchHelper.StringOp(_LotNumberOperation, _LotNumber), SearchHelper.StringOp(_SerialNumberOperation, _SerialNumber), _ExpirationDate, _Active, _FlagsMin, _LastUpdatedByMin, _StorageItemIDMin, _ActionRequired);
        }
    }
}
