/*
 * Reads StorageMovement rows through Repository<StorageMovement> base methods, keyed by the
 * StorageMovementID name, with no logic of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StorageMovementRepository : Repository<StorageMovement>
    {
        public StorageMovementRepository(string databaseName) : base(databaseName, "StorageMovementID")
        {
        }

        public List<StorageMovement> GetAllFromStorageMovement()
        {
            return GetAll();
        }

        public StorageMovement GetStorageMovementByStorageMovementID(int storageMovementID)
        {
            // The int ID goes to GetOne unchanged.
            return GetOne(storageMovementID);
        }

        /// <summary>
        /// quantity, movementTypeID, movementNotes name no column of StorageMovement, so they filter nothing.
        /// </summary>
        public List<StorageMovement> GetStorageMovementSearch(int? storageMovementID, long? storageItemID, int? quantity, int? movementTypeID, string movementNotes)
        {
            // storageMovementID and storageItemID are the values missing from the summary's list;
            // storageItemID is a long? while the movement ID is an int?.
            return Search(new { storageMovementID, storageItemID, quantity, movementTypeID, movementNotes });
        }
    }
}
