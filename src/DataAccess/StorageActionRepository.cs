/*
 * Reads StorageAction rows through Repository<StorageAction> base methods, keyed by the
 * StorageActionID name, with no logic of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StorageActionRepository : Repository<StorageAction>
    {
        public StorageActionRepository(string databaseName) : base(databaseName, "StorageActionID")
        {
        }

        public List<StorageAction> GetAllFromStorageAction()
        {
            return GetAll();
        }

        public StorageAction GetStorageActionByStorageActionID(int storageActionID)
        {
            // The int ID goes to GetOne unchanged.
            return GetOne(storageActionID);
        }

        /// <summary>
        /// orderByField, storageActionName, pageNumber, pageSize, abbreviation name no column of StorageAction, so they filter nothing.
        /// </summary>
        public List<StorageAction> GetStorageActionSearch(int? storageActionID, int? orderByField, string storageActionName, int? pageNumber, int? pageSize, string abbreviation)
        {
            // storageActionID is the one value missing from the summary's list; all six travel as
            // properties named after the parameters.
            return Search(new { storageActionID, orderByField, storageActionName, pageNumber, pageSize, abbreviation });
        }
    }
}
