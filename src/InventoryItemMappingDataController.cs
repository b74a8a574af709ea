/*
 * Exposes InventoryItemMapping records through the IDALDataController contract by forwarding each
 * call to one InventoryItemMappingRepository, created in the static constructor and shared by all
 * instances. The list variants loop over single-record repository calls in input order. Search
 * maps the positional slots of a WCFSearchParameter onto the repository's search arguments.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InventoryItemMappingDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping>
    {
        /// <summary>
        /// Static and created once, so every instance and thread shares this repository.
        /// </summary>
        private static BraveNor.LIMS.DAL.DataAccess.InventoryItemMappingRepository repository;
        static InventoryItemMappingDataController()
        {
            repository = new BraveNor.LIMS.DAL.DataAccess.InventoryItemMappingRepository("Oblavan");
        }
        public BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping GetOne(int iD)
        {
            return repository.GetInventoryItemMappingByInventoryItemMappingID(iD);
        }
        /// <summary>
        /// A null list throws a general Exception, and an empty list returns an empty one. Each ID
        /// gets its own lookup in input order, so duplicates repeat.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> GetMany(System.Collections.Generic.List<int> iD)
        {
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for InventoryItemMapping.GetMany.");
            }
            System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> ret = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping>();
            foreach (int id in iD)
                ret.Add(repository.GetInventoryItemMappingByInventoryItemMappingID(id));
            return ret;
        }
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> GetAll()
        {
            return repository.GetAllFromInventoryItemMapping();
        }
        /// <summary>
        /// Hands back the instance it received, so state set on it by repository.Add is visible to
        /// the caller.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping InsertOne(BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }
        /// <summary>
        /// Returns the input instances in order. If an Add throws, the loop stops, and the earlier
        /// items have already been passed to the repository.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> InsertMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> domainObject)
        {
            System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> objs = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping>();
            foreach (BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping d in domainObject)
            {
                repository.Add(d);
                objs.Add(d);
            }

            return objs;
        }
        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping d in domainObject)
            {
                repository.Save(d);
            }
        }
        /// <summary>
        /// Only InventoryItemMappingID is used; a null object throws NullReferenceException.
        /// </summary>
        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping domainObject)
        {
            repository.Remove(domainObject.InventoryItemMappingID);
        }
        public void DeleteMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping d in domainObject)
            {
                repository.Remove(d.InventoryItemMappingID);
            }
        }
        /// <summary>
        /// Reads SearchInts 0 to 5 and SearchStrings 0 to 1 by fixed index, so both must be at
        /// least that long. Only TimeServiceSegmentAssetUsed is combined with an operation code;
        /// TimeServiceSegmentAttachment is passed as given.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryItemMapping> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            System.Nullable<int> _InventoryItemMappingID = domainObject.SearchInts[0];
            System.Nullable<int> _InventoryID = domainObject.SearchInts[1];
            System.Nullable<int> _AssignedOperationID = domainObject.SearchInts[2];
            System.Nullable<int> _TimeServiceSegmentAssetUsedOperation = domainObject.SearchInts[3];
            System.Nullable<int> _ReportID = domainObject.SearchInts[4];
            System.Nullable<int> _PartNoteID = domainObject.SearchInts[5];
            string _TimeServiceSegmentAssetUsed = domainObject.SearchStrings[0];
            string _TimeServiceSegmentAttachment = domainObject.SearchStrings[1];
            // The argument order follows the repository's signature, not the slots. For example,
            // AssignedOperationID from slot 2 is the fourth argument.
            return repository.GetInventoryItemMappingSearch(_InventoryItemMappingID, _InventoryID, SearchHelper.StringOp(_TimeServiceSegmentAssetUsedOperation, _TimeServiceSegmentAssetUsed), _AssignedOperationID, _ReportID, _PartNoteID, _TimeServiceSegmentAttachment);
        }
    }
}
