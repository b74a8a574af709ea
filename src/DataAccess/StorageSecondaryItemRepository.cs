/*
 * Reads StorageSecondaryItem rows through Repository<StorageSecondaryItem> base methods and hands
 * XML to ProcessXML; besides the key lookup it offers a lookup by job and a field-based one, each
 * a one-line hand-off with no checks.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StorageSecondaryItemRepository : Repository<StorageSecondaryItem>
    {
        public StorageSecondaryItemRepository(string databaseName) : base(databaseName, "StorageSecondaryItemID")
        {
        }

        public List<StorageSecondaryItem> GetAllFromStorageSecondaryItem()
        {
            return GetAll();
        }

        public List<StorageSecondaryItem> GetManyStorageSecondaryItemsByField(string xmlFields, string searchField, string extraParameter)
        {
            // The three strings are passed on in order; this is the three-argument form, unlike
            // the sub-contract detail repositories, which pass two.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public List<StorageSecondaryItem> GetStorageSecondaryItemByJobID(long jobID)
        {
            // The anonymous object's property is named jobID after the parameter, so that is the
            // name GetManyWhere receives along with the long value.
            return GetManyWhere(new { jobID });
        }

        public StorageSecondaryItem GetStorageSecondaryItemByStorageSecondaryItemID(long storageSecondaryItemID)
        {
            // The ID is a long, the same type as the job ID above.
            return GetOne(storageSecondaryItemID);
        }

        /// <summary>
        /// cnf_custSite_ID, cnf_custIDs, cnf_custSiteNo, cnf_location_ID, cnf_custIDs_Options, cnf_siteNo, cnf_userJob, cnf_custSampleIDs_Operator, cnf_custSiteNo_Options, cnf_custSiteNo_Operator, cnf_custSampleIDs name no column of StorageSecondaryItem, so they filter nothing.
        /// </summary>
        public List<StorageSecondaryItem> GetStorageSecondaryItemSearch(long? cnf_custSite_ID, string cnf_custIDs, long? cnf_custSiteNo, long? cnf_location_ID, int? cnf_custIDs_Options, long? cnf_siteNo, long? cnf_userJob, int? cnf_custSampleIDs_Operator, int? cnf_custSiteNo_Options, int? cnf_custSiteNo_Operator, string cnf_custSampleIDs)
        {
            // All eleven values appear in the summary's list; they still travel in the anonymous
            // object under the cnf_ names exactly as spelled.
            return Search(new { cnf_custSite_ID, cnf_custIDs, cnf_custSiteNo, cnf_location_ID, cnf_custIDs_Options, cnf_siteNo, cnf_userJob, cnf_custSampleIDs_Operator, cnf_custSiteNo_Options, cnf_custSiteNo_Operator, cnf_custSampleIDs });
        }

        public List<StorageSecondaryItem> ProcessManyStorageSecondaryItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
