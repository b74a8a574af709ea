/*
 * Reads StorageMaterialType rows through Repository<StorageMaterialType> base methods, keyed by
 * the StorageMaterialTypeID name, with no logic of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StorageMaterialTypeRepository : Repository<StorageMaterialType>
    {
        public StorageMaterialTypeRepository(string databaseName) : base(databaseName, "StorageMaterialTypeID")
        {
        }

        public List<StorageMaterialType> GetAllFromStorageMaterialType()
        {
            return GetAll();
        }

        public StorageMaterialType GetStorageMaterialTypeByStorageMaterialTypeID(int storageMaterialTypeID)
        {
            // The int ID goes to GetOne unchanged; no null or range check is made here.
            return GetOne(storageMaterialTypeID);
        }

        /// <summary>
        /// isObsolete, storageYearID, divisionID, materialTypeDescription, costCentreID, cRMInUseID, containerTypeID, materialTypeDescriptionOp name no column of StorageMaterialType, so they filter nothing.
        /// </summary>
        public List<StorageMaterialType> GetStorageMaterialTypeSearch(bool? isObsolete, int? storageYearID, int? divisionID, string materialTypeDescription, int? costCentreID, int? cRMInUseID, int? containerTypeID, string materialTypeDescriptionOp)
        {
            // All eight values appear in the summary's list, and none of them is a
            // StorageMaterialTypeID; the properties carry the parameter names, the Op-suffixed one
            // included.
            return Search(new { isObsolete, storageYearID, divisionID, materialTypeDescription, costCentreID, cRMInUseID, containerTypeID, materialTypeDescriptionOp });
        }
    }
}
