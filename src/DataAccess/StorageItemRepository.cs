using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StorageItemRepository : Repository<StorageItem>
    {
        public StorageItemRepository(string databaseName) : base(databaseName, "StorageItemID")
        {
        }

        public List<StorageItem> GetAllFromStorageItem()
        {
            return GetAll();
        }

        public StorageItem GetStorageItemByStorageItemID(int storageItemID)
        {
            return GetOne(storageItemID);
        }

        public List<StorageItem> ProcessManyStorageItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
