using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business layer for InvoiceDataController
    /// </summary>
    public class InvoiceDataController : IDALDataController<Invoice>
    {
        // Create one repository object for this object
        static InvoiceRepository repository;
        
        /// <summary>
        /// Static Constructor
        /// </summary>
        static InvoiceDataController()
        {
            // Get the value of the configuration variable for the connection string
            string connectionStringValue = "Oblavan";
            // Create a repository object for the object type
            repository = new InvoiceRepository(connectionStringValue);        
        }
        
        /// <summary>
        ///  GetOne Method
        /// </summary>
        /// <param name="iD">iD for the object</param>
        /// <returns></returns>
        public Invoice GetOne(int iD)
        {
            // Return the domain object
            return repository.GetInvoiceByInvoiceID(iD);
        }
        
        /// <summary>
        ///  GetMany Method
        /// </summary>
        /// <param name="iD">Array of iD</param>
        /// <returns></returns>
        public List<Invoice> GetMany(List<int> iD)
        {
            // Check if the iD is null
            if(iD == null)
            {
                // Throw and exception
                throw new Exception ("You must supply an id for Invoice.GetMany.");
            }
            // Create a new list
            List<Invoice> InvoiceCol = new List<Invoice>();           
            // Go through each iD
            foreach(int id in iD)
            {
                // Get each Invoice
                InvoiceCol.Add(repository.GetInvoiceByInvoiceID(id));
            }
            // Return the list
            return InvoiceCol;
        }

        /// <summary>
        ///  GetManyInvoicesByInvoiceIDs Method
        ///  This is a specific search method - used to search invoices by list of invoice ids
        /// </summary>
        /// <param name="invoiceIDs">invoice ids</param>
        /// <returns></returns>
        public List<Invoice> GetManyInvoicesByInvoiceIDs(List<int> invoiceIDs)
        {
            // Return a list of invoices
            return repository.GetManyInvoicesByInvoiceIDs(invoiceIDs);
        }

        /// <summary>
        ///  GetManyInvoicesByField Method
        ///  This is a specific search method
        /// </summary>
        /// <param name="xmlFields">Key/Value Pair XML Format for id fields</param>
        /// <param name="searchField">Key/Value Pair XML Format for Object to search for, with ids for associated id fields. 
        /// One of these has to come from the xmlFields!!!</param>
        /// <returns></returns>
        public List<Invoice> GetManyInvoicesByField(string xmlFields, string searchField)
        {
            // Return a list of invoices
            return repository.GetManyInvoicesByField(xmlFields, searchField);
        }
        
        /// <summary>
        ///  GetAll Method
        /// </summary>
        /// <returns></returns>
        public List<Invoice> GetAll()
        {
            // Get all from the Invoice table
            return repository.GetAllFromInvoice();        
        }

        /// <summary>
        ///  InsertOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for Invoice</param>
        /// <returns></returns>
        public Invoice InsertOne(Invoice domainObject)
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
        public List<Invoice> InsertMany(List<Invoice> domainObject)
        {
            // Create a list 
            List<Invoice> InvoiceCol = new List<Invoice>();
            // Go through each object
            foreach(Invoice Invoice in domainObject)
            {
                // Add runs before the object goes into the returned list, so the result holds the
                // same references in input order, in whatever state Add leaves them. An empty list
                // makes no repository call and returns an empty list. A null list throws at the
                // foreach. If Add throws part way through, the earlier items have already been
                // added and no list is returned.
                repository.Add(Invoice);
                // Add to the list
                InvoiceCol.Add(Invoice);
            }
            // Return the list
            return InvoiceCol;
        }
        
        /// <summary>
        ///  UpdateOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for Invoice</param>
        public void UpdateOne(Invoice domainObject)
        {
            // Call save
            repository.Save(domainObject);
        }
        
        /// <summary>
        ///  UpdateMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        public void UpdateMany(List<Invoice> domainObject)
        {
            // Go through each object
            foreach(Invoice Invoice in domainObject)
            {
                // Call save
                repository.Save(Invoice);
            }
        }

        /// <summary>
        ///  DeleteOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for Invoice</param>
        public void DeleteOne(Invoice domainObject)
        {
            // Call Remove
            repository.Remove(domainObject.InvoiceID);
        }
        
        /// <summary>
        ///  DeleteMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        public void DeleteMany(List<Invoice> domainObject)
        {
            // Go through each object
            foreach(Invoice Invoice in domainObject)
            {
                // Call remove
                repository.Remove(Invoice.InvoiceID);
            }
        }
        
        /// <summary>
        ///  Search Method
        /// </summary>
        /// <param name="domainObject">WCFSearchParameter</param>
        /// <returns></returns>
        public List<Invoice> Search(WCFSearchParameter domainObject)
        {
            // GST is the first object - will be in the first index
            bool? gST = (bool?)domainObject.SearchObjects[0];
            // TotalCost is the second object - will be in the second index
            decimal? totalCost = (decimal?)domainObject.SearchObjects[1];
            // LocationID is in index 0
            int? locationID = domainObject.SearchInts[0];
            // ContractID is in index 1
            int? contractID = domainObject.SearchInts[1];
            // StaffID is in index 2
            int? staffID = domainObject.SearchInts[2];
            // BUID is in index 3
            int? bUID = domainObject.SearchInts[3];
            // InvoiceFilter is in index 4
            int? invoiceFilter = domainObject.SearchInts[4];
            // ReceivedBy is in index 5
            int? receivedBy = domainObject.SearchInts[5];
            // PurchaseOrder is in index 6
            int? purchaseOrder = domainObject.SearchInts[6];
            // JobCostSummary is in index 7
            int? jobCostSummary = domainObject.SearchInts[7];
            // Total is in index 8
            int? total = domainObject.SearchInts[8];
            // ParentContractID is in index 9
            int? parentContractID = domainObject.SearchInts[9];
            // CalculationCode is in index 0
            string calculationCode = domainObject.SearchStrings[0];
            // PONumber is in index 1
            string pONumber = domainObject.SearchStrings[1];
            // ChargeBasis is in index 2
            string chargeBasis = domainObject.SearchStrings[2];
            // JobID is in index 0
            long? jobID = domainObject.SearchBigInts[0];
            // PreviousJobID is in index 1
            long? previousJobID = domainObject.SearchBigInts[1];
            // LastUpdatedOn is in the first index
            DateTime? lastUpdatedOn = domainObject.SearchDates[0];
            // CompletionDate is in index 1
            DateTime? completionDate = domainObject.SearchDates[1];
            // EstimatedCompletionDate is in index 2
            DateTime? estimatedCompletionDate = domainObject.SearchDates[2];
            // SubmissionDate is in index 3
            DateTime? submissionDate = domainObject.SearchDates[3];
            // ClientRef is in index 2
            long? clientRef = domainObject.SearchBigInts[2];
            // Return the objects
            return repository.GetInvoiceSearch(locationID,contractID,lastUpdatedOn,jobID,staffID,bUID,totalCost,invoiceFilter,calculationCode,receivedBy,pONumber,previousJobID,completionDate,estimatedCompletionDate,gST,clientRef,total,parentContractID,chargeBasis,submissionDate);
        }        
    }
}
