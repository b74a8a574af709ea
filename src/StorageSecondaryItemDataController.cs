/*
 * Routes every StorageSecondaryItem read, write, delete, search and batch call to one shared
 * repository. Single-item calls forward directly. The list variants loop and make one repository
 * call per element, in input order. The batch method instead serialises the whole list into one
 * XML string and sends it in a single call. Search first unpacks positional slots of a
 * WCFSearchParameter into named values. Only static state exists, so all instances share the
 * repository.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.DAL.DataAccess;



using System;

using System.Collections.Generic;


using System.Data.SqlClient;

using System.Text;



namespace BraveNor.LIMS.DAL.BusinessLogic

{
    public class StorageSecondaryItemDataController : IDALDataBigIntController<StorageSecondaryItem>

    {
        /// <summary>
        /// Set once by the static constructor and shared by every instance and thread; no method
        /// reassigns it.
        /// </summary>
        private static StorageSecondaryItemRepository repository;



        /// <summary>
        /// Runs once before the class is first used, so the repository exists before any method can
        /// run.
        /// </summary>
        static StorageSecondaryItemDataController()

        {

            repository = new StorageSecondaryItemRepository(

                "Oblavan");

        }



        #region CRUDS methods



        // For normal OO, these methods would be ok.

        // For SOA webservices, they need to be overriden so that the correct domain object can be returned.

        public StorageSecondaryItem GetOne(long iD)

        {

            // Return the result from the repository.

            return repository.GetStorageSecondaryItemByStorageSecondaryItemID(iD);

        }



        /// <summary>
        /// Makes one lookup per ID, so the result matches the input in count and order. A duplicate
        /// ID is fetched and returned twice, and an empty list yields an empty list with no
        /// repository call.
        /// </summary>
        public List<StorageSecondaryItem> GetMany(List<long> iD)

        {

            // Check that we have a correct id input field.

            if (iD == null)

            {

                // Only a null list is rejected here, and the base Exception type is thrown.
                throw new Exception("You must supply an id for StorageSecondaryItem.GetMany.");

            }

            else

            {

                // Create a new domain object based on the 'id' criteria.

                // Return the result from the repository.

                List<StorageSecondaryItem> newItem = new List<StorageSecondaryItem>();

                foreach (long ID in iD)

                {

                    newItem.Add(repository.GetStorageSecondaryItemByStorageSecondaryItemID(ID));

                }

                return newItem;

            }

        }



        public List<StorageSecondaryItem> GetAll()

        {

            // Call the repository method.

            return repository.GetAllFromStorageSecondaryItem();

        }



        /// <summary>
        /// Returns the instance it was given, not a copy, so any fields Add sets on it are visible
        /// to the caller.
        /// </summary>
        public StorageSecondaryItem InsertOne(StorageSecondaryItem domainObject)

        {

            // Call the repository method.

            repository.Add(domainObject);

            return domainObject;

        }



        /// <summary>
        /// Returns a new list of the same instances in input order. An item joins it only after its
        /// Add returns, and earlier Adds are not undone if a later one throws.
        /// </summary>
        public List<StorageSecondaryItem> InsertMany(List<StorageSecondaryItem> domainObject)

        {

            List<StorageSecondaryItem> items = new List<StorageSecondaryItem>();



            foreach (StorageSecondaryItem item in domainObject)

            {

                repository.Add(item);

                items.Add(item);

            }

            return items;

        }



        public void UpdateOne(StorageSecondaryItem domainObject)

        {

            // Call the repository method.

            repository.Save(domainObject);

        }



        public void UpdateMany(List<StorageSecondaryItem> domainObject)

        {

            foreach (StorageSecondaryItem item in domainObject)

            {

                repository.Save(item);

            }

        }



        /// <summary>
        /// Only the ID is used; the object's other fields play no part in the delete.
        /// </summary>
        public void DeleteOne(StorageSecondaryItem domainObject)

        {

            // Call the repository method.

            repository.Remove(domainObject.StorageSecondaryItemID);

        }



        public void DeleteMany(List<StorageSecondaryItem> domainObject)

        {

            foreach (StorageSecondaryItem item in domainObject)

            {

                repository.Remove(item.StorageSecondaryItemID);

            }

        }



        /// <summary>
        /// Deletes by raw IDs without needing loaded objects, making one repository call per ID.
        /// </summary>
        public void DeleteManyStorageSecondaryItemsByStorageSecondaryItemIDs(List<long> storageSecondaryItemIDs)

        {

            foreach (long StorageSecondaryItemID in storageSecondaryItemIDs)

            {

                repository.Remove(StorageSecondaryItemID);

            }

        }

        #endregion



        #region SpecificList Methods



        public List<StorageSecondaryItem> GetStorageSecondaryItemByJobID(long jobID)

        {

            return repository.GetStorageSecondaryItemByJobID(jobID);

        }

        #endregion



        #region Search/Batch Methods



        /// <summary>
        /// Builds one XML document for the whole list and makes a single repository call, so 50
        /// items cost one call instead of 50. An empty list still sends the bare root element.
        /// </summary>
        public List<StorageSecondaryItem> ProcessManyStorageSecondaryItemXML(List<StorageSecondaryItem> items)

        {

            StringBuilder sbXML = new StringBuilder("<StorageSecondaryItems>");

            foreach (StorageSecondaryItem item in items)

            {

                sbXML.AppendLine("<StorageSecondaryItem>");

                sbXML.AppendLine("<StorageSecondaryItemID>" + item.StorageSecondaryItemID.ToString() + "</StorageSecondaryItemID>");

                sbXML.AppendLine("<StorageSecondaryItemName>" + Global.ReplaceSepciaCharacterXML(item.StorageSecondaryItemName) + "</StorageSecondaryItemName>");

                sbXML.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");

                sbXML.AppendLine("<SampleID>" + item.SampleID.ToString() + "</SampleID>");

                sbXML.AppendLine("<MaterialTypeID>" + item.MaterialTypeID.ToString() + "</MaterialTypeID>");

                sbXML.AppendLine("<OrginalStorageItemID>" + item.OrginalStorageItemID.ToString() + "</OrginalStorageItemID>");

                sbXML.AppendLine("<CurrentStorageItemID>" + item.CurrentStorageItemID.ToString() + "</CurrentStorageItemID>");

                // A missing value becomes an empty element rather than being left out, so every
                // item carries the same children. A value of 7 gives
                // <StorageItemSeqNo>7</StorageItemSeqNo>.
                if (item.StorageItemSeqNo == null)

                {

                    sbXML.AppendLine("<StorageItemSeqNo></StorageItemSeqNo>");

                }

                else

                {

                    sbXML.AppendLine("<StorageItemSeqNo>" + item.StorageItemSeqNo.Value.ToString() + "</StorageItemSeqNo>");

                }

                if (item.Flags == null)

                {

                    sbXML.AppendLine("<Flags></Flags>");

                }

                else

                {

                    sbXML.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");

                }

                // ActionRequired is appended with the same escaping used for the name, and null or
                // empty both become an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))

                {

                    sbXML.AppendLine("<ActionRequired></ActionRequired>");

                }

                else

                {

                    sbXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                }

                sbXML.AppendLine("</StorageSecondaryItem>");

            }

            sbXML.AppendLine("</StorageSecondaryItems>");

            // The list the repository returns for this document is passed straight back to the
            // caller.
            return repository.ProcessManyStorageSecondaryItemXML(sbXML.ToString());

        }



        public List<StorageSecondaryItem> GetManyStorageSecondaryItemsByField(string xmlFields, string searchField, string extraParameter = "")

        {

            return repository.GetManyStorageSecondaryItemsByField(xmlFields, searchField, extraParameter);

        }



        /// <summary>
        /// Reads fixed slots, so SearchInts needs at least five entries, SearchStrings two and
        /// SearchBigInts five. Indexing past the end throws before the repository is reached.
        /// </summary>
        public List<StorageSecondaryItem> Search(ServiceObjects.WCFSearchParameter domainObject)

        {

            int? cnf_custIDs_Options = domainObject.SearchInts[0];

            int? cnf_custSampleIDs_Operator = domainObject.SearchInts[1];

            int? cnf_custSite = domainObject.SearchInts[2];

            int? cnf_custSiteNo_Options = domainObject.SearchInts[3];

            int? cnf_custSiteNo_Operator = domainObject.SearchInts[4];

            string cnf_custIDs = domainObject.SearchStrings[0];

            string cnf_custSampleIDs = domainObject.SearchStrings[1];

            long? cnf_custSite_ID = domainObject.SearchBigInts[0];

            long? cnf_custSiteNo = domainObject.SearchBigInts[1];

            long? cnf_location_ID = domainObject.SearchBigInts[2];

            long? cnf_siteNo = domainObject.SearchBigInts[3];

            long? cnf_userJob = domainObject.SearchBigInts[4];

            // Argument order must match the repository's parameter list. Only cnf_custSite and
            // cnf_custIDs are combined first, through SearchHelper.StringOp; the rest pass as
            // read.
            return repository.GetStorageSecondaryItemSearch(cnf_custSite_ID, SearchHelper.StringOp(cnf_custSite, cnf_custIDs), cnf_custSiteNo, cnf_location_ID, cnf_custIDs_Options, cnf_siteNo, cnf_userJob, cnf_custSampleIDs_Operator, cnf_custSiteNo_Options, cnf_custSiteNo_Operator, cnf_custSampleIDs);
        }

        #endregion
    }
}
