/*
 * Reads StorageItemCaution rows by passing each call straight to a Repository<StorageItemCaution>
 * base method, including the field-based lookup that takes its arguments as strings and the XML
 * hand-off to ProcessXML.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StorageItemCautionRepository : Repository<StorageItemCaution>
    {
        public StorageItemCautionRepository(string databaseName) : base(databaseName, "StorageItemCautionID")
        {
        }

        public List<StorageItemCaution> GetAllFromStorageItemCaution()
        {
            return GetAll();
        }

        public List<StorageItemCaution> GetManyStorageItemCautionsByField(string xmlFields, string searchField, string extraParameter)
        {
            // xmlFields, searchField and extraParameter are passed on in the same order, with no
            // checks made here.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public StorageItemCaution GetStorageItemCautionByStorageItemCautionID(int storageItemCautionID)
        {
            return GetOne(storageItemCautionID);
        }

        /// <summary>
        /// searchActionInt, searchPageNumber, searchPageSize, searchActionString name no column of StorageItemCaution, so they filter nothing.
        /// </summary>
        public List<StorageItemCaution> GetStorageItemCautionSearch(int? searchActionInt, int? searchPageNumber, int? searchPageSize, string searchActionString)
        {
            // The four values go in as properties named exactly after the parameters.
            return Search(new { searchActionInt, searchPageNumber, searchPageSize, searchActionString });
        }

        public List<StorageItemCaution> ProcessManyStorageItemCautionXML(string xml)
        {
            // The XML string and the returned list pass through unchanged.
            return ProcessXML(xml);
        }
    }
}
