/*
 * Provides create, read, update, delete and search operations for StorageItem records, each
 * forwarded to one static StorageItemRepository created once for the "Oblavan" source. Lookups by
 * job, barcode and scheme pass their arguments through unchanged. List methods loop and call the
 * repository once per element. ProcessManyStorageItemXML instead flattens a whole list into one
 * <StorageItems> XML string with a fixed element order and returns the list the repository
 * produces from it. Search maps positional WCFSearchParameter slots onto the fifteen-argument
 * GetStorageItemSearch, and GetStorageItemByLocationData calls that same repository method with
 * only the location filled in.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// StorageItem data controller logic.
    /// </summary>
    public class StorageItemDataController : IDALDataController<StorageItem>
    {
        #region Private Variables
        /// <summary>
        /// Set only by the static constructor below, which runs before first use, so every instance
        /// and call shares this one repository object.
        /// </summary>
        private static StorageItemRepository repository;
        #endregion
        #region Constructors

        static StorageItemDataController()
        {
            repository = new StorageItemRepository("Oblavan");
        }
        #endregion
        #region GetQueries
        /// <summary>
        /// GetStorageItem by id
        /// </summary>
        /// <param name="iD">id of StorageItem to retrieve (StorageItemID)</param>
        /// <returns>StorageItem</returns>
        public StorageItem GetOne(int iD)
        {
            // The int id goes straight to the repository lookup, and its result is returned
            // unchanged.
            return repository.GetStorageItemByStorageItemID(iD);
        }

        /// <summary>
        /// Get many StorageItem
        /// </summary>
        /// <param name="iD">id of StorageItem to retrieve (StorageItemID)</param>
        public List<StorageItem> GetMany(List<int> iD)
        {
            // A null list raises a plain Exception; an empty list returns an empty result and
            // makes no repository calls.
            if (iD == null)
                throw new Exception("You must supply an id for StorageItem.GetMany.");
            List<StorageItem> returnList = new List<StorageItem>();
            // Each id triggers its own lookup, in input order, so repeated ids give repeated
            // entries and the output has as many entries as the input.
            foreach (int id in iD)
            {
                returnList.Add(repository.GetStorageItemByStorageItemID(id));
            }
            return returnList;
        }

        /// <summary>
        /// GetStorageItem by jobID and scheme id
        /// </summary>
        /// <param name="jobID">id of StorageItem to retrieve (JobID)</param>
        /// <param name="shcemeID">if of StorageItem to retrieve SchemeID)</param>
        /// <returns>List of StorageItem</returns>
        public List<StorageItem> GetStorageItemByJobIDAndSchemeID(long jobID, int? shcemeID)
        {
            // Both values are forwarded unchanged, including a null shcemeID; any meaning of a
            // null scheme belongs to the repository method.
            return repository.GetStorageItemByJobIDAndSchemeID(jobID, shcemeID);
        }
        /// <summary>
        /// GetStorageItem by Barcode and scheme id
        /// </summary>
        /// <param name="barCode">id of StorageItem to retrieve (barCode)</param>
        /// <param name="shcemeID">if of StorageItem to retrieve SchemeID)</param>
        /// <returns>List of StorageItem</returns>
        public List<StorageItem> GetStorageItemByBarCodeAndSchemeID(string barCode, int? shcemeID)
        {
            // Same pass-through as the job-based lookup, with the barcode string in place of the
            // job id and no transformation of either argument.
            return repository.GetStorageItemByBarCodeAndSchemeID(barCode, shcemeID);
        }
        /// <summary>
        /// Get all for StorageItem.
        /// </summary>        
        public List<StorageItem> GetAll()
        {
            return repository.GetAllFromStorageItem();
        }

        /// <summary>
        /// Insert for StorageItem.
        /// </summary>        
        public StorageItem InsertOne(StorageItem domainObject)
        {
            // Returns the very instance the caller supplied once Add completes, rather than a
            // fresh object read back from storage.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Insert many for StorageItem.
        /// </summary>
        /// <param name="domainObject">List of StorageItem to insert</param>
        public List<StorageItem> InsertMany(List<StorageItem> domainObject)
        {
            List<StorageItem> returnList = new List<StorageItem>();
            // Each item is added and then appended to the returned list, so the output keeps the
            // input order. A failure in Add stops the loop with earlier items already added.
            foreach (StorageItem t in domainObject)
            {
                repository.Add(t);
                returnList.Add(t);
            }
            return returnList;
        }

        /// <summary>
        /// Update StorageItem by instance.
        /// </summary>
        /// <param name="domainObject">StorageItem to update</param>
        public void UpdateOne(StorageItem domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update StorageItem by instance.
        /// </summary>
        /// <param name="domainObject">StorageItem to update</param>
        public void UpdateMany(List<StorageItem> domainObject)
        {
            foreach (StorageItem d in domainObject)
            {
                // Save is called separately per item in list order; an exception on one item
                // leaves the earlier saves already made and the later ones never attempted.
                repository.Save(d);
            }
        }

        /// <summary>
        /// Delete StorageItem by instance.
        /// </summary>
        /// <param name="domainObject">StorageItem to delete</param>
        public void DeleteOne(StorageItem domainObject)
        {
            // The delete uses only StorageItemID, so an object with just that property set is
            // enough.
            repository.Remove(domainObject.StorageItemID);
        }

        /// <summary>
        /// Delete StorageItem by list of StorageItem
        /// </summary>
        /// <param name="domainObject">StorageItem to delete</param>
        public void DeleteMany(List<StorageItem> domainObject)
        {
            foreach (StorageItem d in domainObject)
            {
                repository.Remove(d.StorageItemID);
            }
        }

        /// <summary>
        /// Delete StorageItem by List Of StorageItem IDS.
        /// </summary>
        /// <param name="storageItemIDs">List of ids to delete</param>
        public void DeleteManyStorageItemsByStorageItemIDs(List<int> storageItemIDs)
        {
            // Works on raw ids, with no objects to load first; a null list throws at the foreach,
            // an empty list does nothing, and duplicate ids call Remove more than once.
            foreach (int d in storageItemIDs)
            {
                repository.Remove(d);
            }
        }

        /// <summary>
        /// Create and Updates the list of storage item 
        /// </summary>
        /// <param name="items">Items to process</param>
        /// <returns>Processed items</returns>
        public List<StorageItem> ProcessManyStorageItemXML(List<StorageItem> items)
        {
            // The root start tag is the builder's starting text, so nothing separates it from the
            // first <StorageItem> line. An empty list yields just the root start and end tags,
            // which are still sent to the repository.
            StringBuilder itemsXML = new StringBuilder("<StorageItems>");

            foreach (StorageItem item in items)
            {
                itemsXML.AppendLine("<StorageItem>");
                // The id is concatenated with its default string form and written for every item,
                // with no empty-element branch.
                itemsXML.AppendLine("<StorageItemID>" + item.StorageItemID + "</StorageItemID>");
                // Text fields go through Global.ReplaceSepciaCharacterXML with no null or
                // whitespace test first, unlike the CreatedBy and LastUpdatedBy checks in the
                // SampleMill XML builders.
                itemsXML.AppendLine("<StorageItemName>" + Global.ReplaceSepciaCharacterXML(item.StorageItemName) + "</StorageItemName>");
                itemsXML.AppendLine("<StorageItemDescription>" + Global.ReplaceSepciaCharacterXML(item.StorageItemDescription) + "</StorageItemDescription>");

                //item template
                if (!item.StorageItemTemplateID.HasValue)
                {
                    itemsXML.AppendLine("<StorageItemTemplateID></StorageItemTemplateID>");
                }
                else
                {
                    itemsXML.AppendLine("<StorageItemTemplateID>" + item.StorageItemTemplateID.Value + "</StorageItemTemplateID>");
                }

                // Each nullable field writes an empty element when it has no value instead of
                // leaving the element out, so every <StorageItem> carries the same child elements
                // in the same order.
                if (!item.ParentStorageItemID.HasValue)
                {
                    itemsXML.AppendLine("<ParentStorageItemID></ParentStorageItemID>");
                }
                else
                {
                    itemsXML.AppendLine("<ParentStorageItemID>" + item.ParentStorageItemID.Value + "</ParentStorageItemID>");
                }

                if (!item.Capacity.HasValue)
                {
                    itemsXML.AppendLine("<Capacity></Capacity>");
                }
                else
                {
                    // Invariant culture keeps the text independent of the server's regional
                    // settings; a fractional value such as 12.5 is written with a period, never as
                    // 12,5.
                    itemsXML.AppendLine("<Capacity>" + item.Capacity.Value.ToString(CultureInfo.InvariantCulture) + "</Capacity>");
                }

                itemsXML.AppendLine("<Barcode>" + Global.ReplaceSepciaCharacterXML(item.Barcode) + "</Barcode>");

                if (!item.ItemWidth.HasValue)
                {
                    itemsXML.AppendLine("<ItemWidth></ItemWidth>");
                }
                else
                {
                    itemsXML.AppendLine("<ItemWidth>" + item.ItemWidth.Value.ToString(CultureInfo.InvariantCulture) + "</ItemWidth>");
                }

                if (!item.ItemHeight.HasValue)
                {
                    itemsXML.AppendLine("<ItemHeight></ItemHeight>");
                }
                else
                {
                    itemsXML.AppendLine("<ItemHeight>" + item.ItemHeight.Value.ToString(CultureInfo.InvariantCulture) + "</ItemHeight>");
                }

                if (!item.ItemLength.HasValue)
                {
                    itemsXML.AppendLine("<ItemLength></ItemLength>");
                }
                else
                {
                    itemsXML.AppendLine("<ItemLength>" + item.ItemLength.Value.ToString(CultureInfo.InvariantCulture) + "</ItemLength>");
                }

                if (!item.Flags.HasValue)
                {
                    itemsXML.AppendLine("<Flags></Flags>");
                }
                else
                {
                    // Flags, and Movable below, are concatenated with their default string form
                    // rather than an explicit culture or format.
                    itemsXML.AppendLine("<Flags>" + item.Flags.Value + "</Flags>");
                }

                if (!item.Movable.HasValue)
                {
                    itemsXML.AppendLine("<Movable></Movable>");
                }
                else
                {
                    itemsXML.AppendLine("<Movable>" + item.Movable.Value + "</Movable>");
                }

                itemsXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (!item.CreatedOn.HasValue)
                {
                    itemsXML.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // This is a 12-hour clock with an AM/PM designator, for example 2024-03-05
                    // 02:07:09 PM. The designator uses the invariant culture, and all dates in
                    // this document use the same format.
                    itemsXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                itemsXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (!item.LastUpdatedOn.HasValue)
                {
                    itemsXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    itemsXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }


                if (!item.Active.HasValue)
                {
                    itemsXML.AppendLine("<Active></Active>");
                }
                else
                {
                    itemsXML.AppendLine("<Active>" + item.Active.Value + "</Active>");
                }

                itemsXML.AppendLine("<Unit>" + Global.ReplaceSepciaCharacterXML(item.Unit) + "</Unit>");

                if (!item.StatusID.HasValue)
                {
                    itemsXML.AppendLine("<StatusID></StatusID>");
                }
                else
                {
                    itemsXML.AppendLine("<StatusID>" + item.StatusID.Value + "</StatusID>");
                }


                if (!item.TotalWeight.HasValue)
                {
                    itemsXML.AppendLine("<TotalWeight></TotalWeight>");
                }
                else
                {
                    itemsXML.AppendLine("<TotalWeight>" + item.TotalWeight.Value.ToString(CultureInfo.InvariantCulture) + "</TotalWeight>");
                }

                if (!item.LocationID.HasValue)
                {
                    itemsXML.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    itemsXML.AppendLine("<LocationID>" + item.LocationID.Value + "</LocationID>");
                }


                if (!item.ClientID.HasValue)
                {
                    itemsXML.AppendLine("<ClientID></ClientID>");
                }
                else
                {
                    itemsXML.AppendLine("<ClientID>" + item.ClientID.Value + "</ClientID>");
                }

                if (!item.StorageMaterialTypeID.HasValue)
                {
                    itemsXML.AppendLine("<StorageMaterialTypeID></StorageMaterialTypeID>");
                }
                else
                {
                    itemsXML.AppendLine("<StorageMaterialTypeID>" + item.StorageMaterialTypeID.Value + "</StorageMaterialTypeID>");
                }

                // Written directly with no HasValue branch, so its default string form is whatever
                // the property type produces.
                itemsXML.AppendLine("<IsStorageLocationForDisposal>" + item.IsStorageLocationForDisposal + "</IsStorageLocationForDisposal>");


                if (!item.OpenDate.HasValue)
                {
                    itemsXML.AppendLine("<OpenDate></OpenDate>");
                }
                else
                {
                    itemsXML.AppendLine("<OpenDate>" + item.OpenDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</OpenDate>");
                }

                if (!item.CloseDate.HasValue)
                {
                    itemsXML.AppendLine("<CloseDate></CloseDate>");
                }
                else
                {
                    itemsXML.AppendLine("<CloseDate>" + item.CloseDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CloseDate>");
                }

                if (!item.DivisionID.HasValue)
                {
                    itemsXML.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    itemsXML.AppendLine("<DivisionID>" + item.DivisionID.Value + "</DivisionID>");
                }


                itemsXML.AppendLine("<ItemNameFormat>" + Global.ReplaceSepciaCharacterXML(item.ItemNameFormat) + "</ItemNameFormat>");

                if (!item.TemplateStorageItemID.HasValue)
                {
                    itemsXML.AppendLine("<TemplateStorageItemID></TemplateStorageItemID>");
                }
                else
                {
                    itemsXML.AppendLine("<TemplateStorageItemID>" + item.TemplateStorageItemID.Value + "</TemplateStorageItemID>");
                }

                if (!item.StorageShippingID.HasValue)
                {
                    itemsXML.AppendLine("<StorageShippingID></StorageShippingID>");
                }
                else
                {
                    itemsXML.AppendLine("<StorageShippingID>" + item.StorageShippingID.Value + "</StorageShippingID>");
                }

                // ActionRequired is the last child element, closing the fixed field order that
                // every item follows.
                itemsXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                itemsXML.AppendLine("</StorageItem>");
            }

            // The end tag goes on after the loop, so the string holds one root element whatever
            // the item count.
            itemsXML.AppendLine("</StorageItems>");
            // The repository gets the whole batch as one string in one call and supplies the
            // returned list; none of the input objects are returned directly.
            return repository.ProcessManyStorageItemXML(itemsXML.ToString());
        }


        public List<StorageItem> Search(WCFSearchParameter domainObject)
        {
            // The unboxing cast gives null for a null slot and the value for a boxed bool; any
            // other boxed type throws InvalidCastException.
            bool? isStorageLocationForDisposal_BIT = (bool?)domainObject.SearchObjects[0];
            int? storageItemID_INT = domainObject.SearchInts[0];
            int? storageItemTemplateID_INT = domainObject.SearchInts[1];
            int? parentStorageItemID_INT = domainObject.SearchInts[2];
            int? capacity_INT = domainObject.SearchInts[3];
            int? locationID_INT = domainObject.SearchInts[4];
            int? clientID_INT = domainObject.SearchInts[5];
            int? storageMaterialTypeID_INT = domainObject.SearchInts[6];
            // This operator slot pairs with the barcode text in SearchStrings[0]. The read needs
            // SearchInts to hold at least twelve entries and SearchStrings at least three.
            int? barCodeOperator_INT = domainObject.SearchInts[7];
            int? openDate_INT = domainObject.SearchInts[8];
            int? statusID_INT = domainObject.SearchInts[9];
            int? closeDate_INT = domainObject.SearchInts[10];
            int? totalWeight_INT = domainObject.SearchInts[11];
            string barCode_VARCHAR = domainObject.SearchStrings[0];
            string divisionID_VARCHAR = domainObject.SearchStrings[1];
            string storageItemName_VARCHAR = domainObject.SearchStrings[2];
            // Arguments bind by position, and their order differs from the order the slots are
            // read: the combined barcode value is second and storageItemName_VARCHAR twelfth. Any
            // reordering must follow the repository's parameter list exactly.
            return repository.GetStorageItemSearch
                (
                storageItemID_INT,
                SearchHelper.StringOp(barCodeOperator_INT, barCode_VARCHAR),
                 storageItemTemplateID_INT,
                 parentStorageItemID_INT,
                 isStorageLocationForDisposal_BIT,
                 capacity_INT,
                 locationID_INT,
                 clientID_INT,
                 storageMaterialTypeID_INT,
                 openDate_INT,
                 statusID_INT,
                 storageItemName_VARCHAR,
                 closeDate_INT,
                 totalWeight_INT,
                 divisionID_VARCHAR
                );
        }

        /// <summary>
        /// Gets the StorageItems assigned to the given location.
        /// </summary>
        /// <param name="locationID">The Location by Table ID for which we want to find out where samples are assigned.</param>
        public List<StorageItem> GetStorageItemByLocationData(int locationID)
        {
            // Fills only the seventh argument, the location. For example, locationID 42 sends 42
            // in that position, string.Empty in the barcode and name positions, which match the
            // string arguments in Search, and null everywhere else.
            return repository.GetStorageItemSearch
                (
                null,
                string.Empty,
                null,
                null,
                null,
                null,
                locationID,
                null,
                null,
                null,
                null,
                string.Empty,
                null,
                null,
                null
                );
        }
        #endregion
    }
}
