/*
 * Reads StorageItemTemplate rows through Repository<StorageItemTemplate> base methods; the key
 * name is StorageTemplateID, without Item, and the by-ID getter and its parameter are named after
 * it.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StorageItemTemplateRepository : Repository<StorageItemTemplate>
    {
        public StorageItemTemplateRepository(string databaseName) : base(databaseName, "StorageTemplateID")
        {
        }

        public List<StorageItemTemplate> GetAllFromStorageItemTemplate()
        {
            return GetAll();
        }

        public StorageItemTemplate GetStorageItemTemplateByStorageTemplateID(int storageTemplateID)
        {
            // The int ID goes to GetOne unchanged.
            return GetOne(storageTemplateID);
        }

        /// <summary>
        /// includeDisabled, yearCreated, searchFilter, yearCreatedOp, orderby name no column of StorageItemTemplate, so they filter nothing.
        /// </summary>
        public List<StorageItemTemplate> GetStorageItemTemplateSearch(bool? includeDisabled, int? storageTemplateID, int? locationID, int? yearCreated, string searchFilter, int? yearCreatedOp, int? locationIDOp, string orderby)
        {
            // storageTemplateID, locationID and locationIDOp are the values missing from the
            // summary's list; all eight travel under their parameter names.
            return Search(new { includeDisabled, storageTemplateID, locationID, yearCreated, searchFilter, yearCreatedOp, locationIDOp, orderby });
        }
    }
}
