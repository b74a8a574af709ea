using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// The storage items that hold the job's secondary items; schemeID, when set, keeps them
        /// only if the job has an element of that scheme.
        /// </summary>
        public List<StorageItem> GetStorageItemByJobIDAndSchemeID(long jobID, int? schemeID)
        {
            return Query<StorageItem>("SELECT * FROM " + Table + " WHERE [StorageItemID] IN (SELECT [CurrentStorageItemID] FROM [StorageSecondaryItem] WHERE [JobID] = @jobID)"
                + " AND (@schemeID IS NULL OR EXISTS (SELECT 1 FROM [JobElement] WHERE [JobID] = @jobID AND [SchemeID] = @schemeID)) ORDER BY [StorageItemID]", new { jobID, schemeID });
        }

        /// <summary>
        /// The storage items with the barcode; schemeID, when set, keeps those that hold secondary
        /// items of a job with an element of that scheme.
        /// </summary>
        public List<StorageItem> GetStorageItemByBarCodeAndSchemeID(string barCode, int? schemeID)
        {
            return Query<StorageItem>("SELECT * FROM " + Table + " WHERE [Barcode] = @barCode AND (@schemeID IS NULL OR [StorageItemID] IN (SELECT s.[CurrentStorageItemID] FROM [StorageSecondaryItem] s"
                + " JOIN [JobElement] e ON e.[JobID] = s.[JobID] WHERE e.[SchemeID] = @schemeID)) ORDER BY [StorageItemID]", new { barCode, schemeID });
        }

        /// <summary>
        /// Each value that is not null or empty filters its column; barCode and storageItemName
        /// are matched with LIKE when they hold %. openDate and closeDate come as ints, which the
        /// date columns never hold, so they filter nothing. divisionID is a comma-separated list of
        /// division ids; entries that are not numbers are skipped, and a list without numbers
        /// filters nothing.
        /// </summary>
        public List<StorageItem> GetStorageItemSearch(int? storageItemID, string barCode, int? storageItemTemplateID, int? parentStorageItemID, bool? isStorageLocationForDisposal, int? capacity, int? locationID, int? clientID, int? storageMaterialTypeID, int? openDate, int? statusID, string storageItemName, int? closeDate, int? totalWeight, string divisionID)
        {
            short division;
            var divisions = (divisionID ?? "").Split(',').Where(d => short.TryParse(d.Trim(), out division)).Select(d => (short?)short.Parse(d.Trim())).ToList();
            return Search(new
            {
                storageItemID,
                barCode = string.IsNullOrEmpty(barCode) ? null : barCode,
                storageItemTemplateID,
                parentStorageItemID,
                isStorageLocationForDisposal,
                capacity,
                locationID,
                clientID,
                storageMaterialTypeID,
                statusID,
                storageItemName = string.IsNullOrEmpty(storageItemName) ? null : storageItemName,
                totalWeight
            }).Where(i => divisions.Count == 0 || divisions.Contains(i.DivisionID)).ToList();
        }
    }
}
