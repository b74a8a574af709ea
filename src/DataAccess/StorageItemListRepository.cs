using System.Collections.Generic;
using System.Linq;
using Dapper;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The storage list rows, read from the StorageItemList table.
    /// </summary>
    public class StorageItemListRepository : Repository<StorageItemList>
    {
        public StorageItemListRepository(string databaseName) : base(databaseName, "StorageItemID")
        {
        }

        /// <summary>
        /// Each value that is not null filters its column; text holding % is matched with LIKE.
        /// </summary>
        public List<StorageItemList> GetStorageItemList(long? storageReference, int? storageItemID, int? locationID, int? storageMaterialTypeID, string storageTankNumber, string location, string descriptionNotes, long? customerCode)
        {
            return Search(new { storageReference, storageItemID, locationID, storageMaterialTypeID, storageTankNumber, location, descriptionNotes, customerCode });
        }

        /// <summary>
        /// The report rows. The reference range is taken from the numbers, or else from their text
        /// forms; storageMaterialTypeIDs is a comma-separated list; locationSearch, iMSCode and
        /// customerName are matched with LIKE when they hold %; customerCodeFree matches any part
        /// of the customer code; quantityRemaining true keeps rows with some quantity left, false
        /// those with none. Null values filter nothing.
        /// </summary>
        public List<StorageItemList> GetStorageItemListReport(long? storageReferenceFromSearch, int? iMSJobID, int? locationID, int? movementStatusID, string iMSCode, string storageReferenceFrom, string storageReferenceTo, long? storageReferenceToSearch, string storageReference, string customerCode, bool? quantityRemaining, int? oTCCustomerID, string storageMaterialTypeIDs, string locationSearch, bool? returned, string customerName, string customerCodeFree)
        {
            var conditions = new List<string>();
            var parameters = new DynamicParameters();
            System.Action<string, string, object> add = (sql, name, value) =>
            {
                if (value == null || (value is string && ((string)value).Length == 0))
                    return;
                parameters.Add(name, value);
                conditions.Add(sql);
            };
            System.Action<string, string, string> text = (column, name, value) =>
                add(value != null && value.Contains("%") ? "[" + column + "] LIKE @" + name : "[" + column + "] = @" + name, name, value);

            add("[StorageReference] >= @from", "from", storageReferenceFromSearch ?? Number(storageReferenceFrom));
            add("[StorageReference] <= @to", "to", storageReferenceToSearch ?? Number(storageReferenceTo));
            add("[StorageReference] = @reference", "reference", Number(storageReference));
            add("[IMSJobID] = @iMSJobID", "iMSJobID", iMSJobID);
            add("[LocationID] = @locationID", "locationID", locationID);
            add("[MovementStatusID] = @movementStatusID", "movementStatusID", movementStatusID);
            add("[OTCCustomerID] = @oTCCustomerID", "oTCCustomerID", oTCCustomerID);
            add("[Returned] = @returned", "returned", returned);
            add("[CustomerCode] = @customerCode", "customerCode", Number(customerCode));
            add("CAST([CustomerCode] AS TEXT) LIKE '%' || @customerCodeFree || '%'", "customerCodeFree", customerCodeFree);
            text("IMSCode", "iMSCode", iMSCode);
            text("Location", "location", locationSearch);
            text("CustomerName", "customerName", customerName);
            if (quantityRemaining != null)
                conditions.Add(quantityRemaining.Value ? "[QuantityRemaining] > 0" : "IFNULL([QuantityRemaining], 0) <= 0");
            var materialTypes = SplitList(storageMaterialTypeIDs).Select(int.Parse).ToArray();
            if (materialTypes.Length > 0)
            {
                parameters.Add("materialTypes", materialTypes);
                conditions.Add("[StorageMaterialTypeID] IN @materialTypes");
            }
            string where = conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
            return Query<StorageItemList>("SELECT * FROM " + Table + where + " ORDER BY [StorageReference], [StorageItemID]", parameters);
        }

        private static long? Number(string text)
        {
            long value;
            return long.TryParse(text, out value) ? value : null;
        }
    }
}
