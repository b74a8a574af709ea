using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business layer for InvoiceConfigDataController
    /// </summary>
    public class InvoiceConfigDataController : IDALDataController<InvoiceConfig>
    {
        // Create one repository object for this object
        static InvoiceConfigRepository repository;
        
        /// <summary>
        /// Static Constructor
        /// </summary>
        static InvoiceConfigDataController()
        {
            // Get the value of the configuration variable for the connection string
            string connectionStringValue = "Oblavan";
            // Create a repository object for the object type
            repository = new InvoiceConfigRepository(connectionStringValue);        
        }
        
        /// <summary>
        ///  GetOne Method
        /// </summary>
        /// <param name="iD">iD for the object</param>
        /// <returns></returns>
        public InvoiceConfig GetOne(int iD)
        {
            // Return the domain object
            return repository.GetInvoiceConfigByInvoiceConfigID(iD);
        }
        
        /// <summary>
        ///  GetMany Method
        /// </summary>
        /// <param name="iD">Array of iD</param>
        /// <returns></returns>
        public List<InvoiceConfig> GetMany(List<int> iD)
        {
            // Check if the iD is null
            if(iD == null)
            {
                // Throw and exception
                throw new Exception ("You must supply an id for InvoiceConfig.GetMany.");
            }
            // Create a new list
            List<InvoiceConfig> InvoiceConfigCol = new List<InvoiceConfig>();           
            // Go through each iD
            foreach(int id in iD)
            {
                // Get each InvoiceConfig
                InvoiceConfigCol.Add(repository.GetInvoiceConfigByInvoiceConfigID(id));
            }
            // Return the list
            return InvoiceConfigCol;
        }
        
        /// <summary>
        ///  GetAll Method
        /// </summary>
        /// <returns></returns>
        public List<InvoiceConfig> GetAll()
        {
            // Get all from the InvoiceConfig table
            return repository.GetAllFromInvoiceConfig();        
        }

        /// <summary>
        ///  InsertOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for InvoiceConfig</param>
        /// <returns></returns>
        public InvoiceConfig InsertOne(InvoiceConfig domainObject)
        {
            // Call add
            repository.Add(domainObject);
            // Return the object
            return domainObject;
        }

        /// <summary>
        ///  InsertMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        /// <returns></returns>
        public List<InvoiceConfig> InsertMany(List<InvoiceConfig> domainObject)
        {
            // Create a list 
            List<InvoiceConfig> InvoiceConfigCol = new List<InvoiceConfig>();
            // Go through each object
            foreach(InvoiceConfig InvoiceConfig in domainObject)
            {
                // Add runs before the object goes into the returned list, so the result holds the
                // same references in input order, in whatever state Add leaves them. An empty list
                // makes no repository call and returns an empty list. A null list throws at the
                // foreach. If Add throws part way through, the earlier items have already been
                // added and no list is returned.
                repository.Add(InvoiceConfig);
                // Add to the list
                InvoiceConfigCol.Add(InvoiceConfig);
            }
            // Return the list
            return InvoiceConfigCol;
        }
        
        /// <summary>
        ///  UpdateOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for InvoiceConfig</param>
        public void UpdateOne(InvoiceConfig domainObject)
        {
            // Call save
            repository.Save(domainObject);
        }
        
        /// <summary>
        ///  UpdateMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        public void UpdateMany(List<InvoiceConfig> domainObject)
        {
            // Go through each object
            foreach(InvoiceConfig InvoiceConfig in domainObject)
            {
                // Call save
                repository.Save(InvoiceConfig);
            }
        }

        /// <summary>
        ///  DeleteOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for InvoiceConfig</param>
        public void DeleteOne(InvoiceConfig domainObject)
        {
            // Call Remove
            repository.Remove(domainObject.InvoiceConfigID);
        }
        
        /// <summary>
        ///  DeleteMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        public void DeleteMany(List<InvoiceConfig> domainObject)
        {
            // Go through each object
            foreach(InvoiceConfig InvoiceConfig in domainObject)
            {
                // Call remove
                repository.Remove(InvoiceConfig.InvoiceConfigID);
            }
        }

        /// <summary>
        ///  Search Method
        /// </summary>
        /// <param name="domainObject">WCFSearchParameter</param>
        /// <returns></returns>
        public List<InvoiceConfig> Search(WCFSearchParameter domainObject)
        {
            // InvoiceCalConfigItemID is in index 0
            int? invoiceCalConfigItemID = domainObject.SearchInts[0];
            // InvoiceCalConfigDetailID is in index 1
            int? invoiceCalConfigDetailID = domainObject.SearchInts[1];
            // GSTTypeID is in index 2
            int? gSTTypeID = domainObject.SearchInts[2];
            // InvoiceCalConfigDesc search type is in index 3
            int? invoiceCalConfigDescType = domainObject.SearchInts[3];
            // BusinessUnitName search type is in index 4
            int? businessUnitNameType = domainObject.SearchInts[4];
            // GSTTypeName search type is in index 5
            int? gSTTypeNameType = domainObject.SearchInts[5];
            // CreatedBy search type is in index 6
            int? createdByType = domainObject.SearchInts[6];
            // LastUpdatedBy search type is in index 7
            int? lastUpdatedByType = domainObject.SearchInts[7];
            // BusinessUnitID is in index 8
            int? businessUnitID = domainObject.SearchInts[8];
            // ReceivedByRequired is in index 9
            int? receivedByRequired = domainObject.SearchInts[9];
            // InvoiceCalConfigDesc is in index 0
            string invoiceCalConfigDesc = domainObject.SearchStrings[0];
            // BusinessUnitName is in index 1
            string businessUnitName = domainObject.SearchStrings[1];
            // GSTTypeName is in index 2
            string gSTTypeName = domainObject.SearchStrings[2];
            // CreatedBy is in index 3
            string createdBy = domainObject.SearchStrings[3];
            // LastUpdatedBy is in index 4
            string lastUpdatedBy = domainObject.SearchStrings[4];
            // InvoiceCalConfigTitle is in index 5
            string invoiceCalConfigTitle = domainObject.SearchStrings[5];
            // InvoiceCalConfigDetailDesc is in index 6
            string invoiceCalConfigDetailDesc = domainObject.SearchStrings[6];
            // InvoiceCalConfigCalc is in index 7
            string invoiceCalConfigCalc = domainObject.SearchStrings[7];
            // CreatedOn is in index 0
            DateTime? createdOn = domainObject.SearchDates[0];
            // LastUpdatedOn is in index 1
            DateTime? lastUpdatedOn = domainObject.SearchDates[1];
            // Return the objects
            return repository.GetInvoiceConfigSearch(invoiceCalConfigItemID,invoiceCalConfigDetailID,createdOn,lastUpdatedOn,SearchHelper.StringOp(invoiceCalConfigDescType,invoiceCalConfigDesc),invoiceCalConfigDetailDesc,invoiceCalConfigCalc,SearchHelper.StringOp(businessUnitNameType,businessUnitName),SearchHelper.StringOp(gSTTypeNameType,gSTTypeName),SearchHelper.StringOp(createdByType,createdBy),SearchHelper.StringOp(lastUpdatedByType,lastUpdatedBy),gSTTypeID,businessUnitID,receivedByRequired,invoiceCalConfigTitle);
        }        
    }
}
