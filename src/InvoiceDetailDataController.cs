using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business layer for InvoiceDetailDataController
    /// </summary>
    public class InvoiceDetailDataController : IDALDataController<InvoiceDetail>
    {
        // Create one repository object for this object
        static InvoiceDetailRepository repository;
        
        /// <summary>
        /// Static Constructor
        /// </summary>
        static InvoiceDetailDataController()
        {
            // Get the value of the configuration variable for the connection string
            string connectionStringValue = "Oblavan";
            // Create a repository object for the object type
            repository = new InvoiceDetailRepository(connectionStringValue);        
        }
        
        /// <summary>
        ///  GetOne Method
        /// </summary>
        /// <param name="iD">iD for the object</param>
        /// <returns></returns>
        public InvoiceDetail GetOne(int iD)
        {
            // Return the domain object
            return repository.GetInvoiceDetailByInvoiceDetailID(iD);
        }
        
        /// <summary>
        ///  GetMany Method
        /// </summary>
        /// <param name="iD">Array of iD</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetMany(List<int> iD)
        {
            // Check if the iD is null
            if(iD == null)
            {
                // Throw and exception
                throw new Exception ("You must supply an id for InvoiceDetail.GetMany.");
            }
            // Create a new list
            List<InvoiceDetail> InvoiceDetailCol = new List<InvoiceDetail>();           
            // Go through each iD
            foreach(int id in iD)
            {
                // Get each InvoiceDetail
                InvoiceDetailCol.Add(repository.GetInvoiceDetailByInvoiceDetailID(id));
            }
            // Return the list
            return InvoiceDetailCol;
        }
        
        /// <summary>
        ///  GetAll Method
        /// </summary>
        /// <returns></returns>
        public List<InvoiceDetail> GetAll()
        {
            // Get all from the InvoiceDetail table
            return repository.GetAllFromInvoiceDetail();        
        }
         
        /// <summary>
        ///  GetManyInvoiceDetailsByField Method
        ///  This is a specific search method
        /// </summary>
        /// <param name="xmlFields">Key/Value Pair XML Format for id fields</param>
        /// <param name="searchField">Key/Value Pair XML Format for Object to search for, with ids for associated id fields. 
        /// One of these has to come from the xmlFields!!!</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetManyInvoiceDetailsByField(string xmlFields, string searchField)
        {
            // Return a list of invoice details
            return repository.GetManyInvoiceDetailsByField(xmlFields, searchField);
        }

        /// <summary>
        ///  GetInvoiceDetailByCostItem Method
        ///  This is a specific search method
        /// </summary>
        /// <param name="jobID">JobID</param>
        /// <param name="costItemCategory">CostItemCategory</param>
        /// <param name="contractID">ContractID</param>
        /// <param name="parentContractID">ParentContractID</param>
        /// <param name="locationID">LocationID</param>
        /// <param name="invoiceCalConfigDetailID">InvoiceCalConfigDetailID</param>
        /// <param name="receivedByRequired">ReceivedByRequired</param>
        /// <param name="gST">GST</param>
        /// <param name="tableFields">Table Fields</param>
        /// <param name="tableFields2">Table Fields2</param>
        /// <param name="tableName">Table Name</param>
        /// <param name="fieldname">Field Name</param>
        /// <param name="fieldCount">Field Count</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetInvoiceDetailByCostItem(long jobID, int costItemCategory, int contractID, int parentContractID, int locationID, int? invoiceCalConfigDetailID, bool? receivedByRequired, int? gST, string tableFields, string tableFields2, string tableName, string fieldname, int? fieldCount)
        {
            // Return a list of invoice details
            return repository.GetInvoiceDetailByCostItem(jobID, costItemCategory, contractID, parentContractID, locationID, invoiceCalConfigDetailID, receivedByRequired, gST, tableFields, tableFields2, tableName, fieldname, fieldCount);
        }

        /// <summary>
        ///  GetCostItemForTest Method
        ///  This is a specific search method
        /// </summary>
        /// <param name="jobID">JobID</param>
        /// <param name="invoiceBasis">Invoice Basis</param>
        /// <param name="contractID">ContractID</param>
        /// <param name="parentContractID">ParentContractID</param>
        /// <param name="locationID">LocationID</param>
        /// <param name="gST">GST</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetCostItemForTest(long jobID, string invoiceBasis, int contractID, int parentContractID, int locationID, int? gST)
        {
            // Return a list of invoice details
            return repository.GetCostItemForTest(jobID, invoiceBasis, contractID, parentContractID, locationID, gST);
        }

        /// <summary>
        ///  GetCostItemFromJobCharge Method
        ///  This is a specific search method
        /// </summary>
        /// <param name="jobID">JobID</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetCostItemFromJobCharge(long jobID)
        {
            // Return a list of invoice details
            return repository.GetCostItemFromJobCharge(jobID);
        }

        /// <summary>
        ///  GetFixedNPrepNPakgInvoices Method
        ///  This is a specific search method
        /// </summary>
        /// <param name="jobID">JobID</param>
        /// <param name="invoiceBasis">Invoice Basis</param>
        /// <param name="contractID">ContractID</param>
        /// <param name="parentContractID">ParentContractID</param>
        /// <param name="locationID">LocationID</param>
        /// <param name="gST">GST</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetFixedNPrepNPakgInvoices(long jobID, string invoiceBasis, int contractID, int parentContractID, int locationID, int? gST)
        {
            // Return a list of invoice details
            return repository.GetFixedNPrepNPakgInvoices(jobID, invoiceBasis, contractID, parentContractID, locationID, gST);
        }

        /// <summary>
        ///  InsertOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for InvoiceDetail</param>
        /// <returns></returns>
        public InvoiceDetail InsertOne(InvoiceDetail domainObject)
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
        public List<InvoiceDetail> InsertMany(List<InvoiceDetail> domainObject)
        {
            // Create a list 
            List<InvoiceDetail> InvoiceDetailCol = new List<InvoiceDetail>();
            // Go through each object
            foreach(InvoiceDetail InvoiceDetail in domainObject)
            {
                // Add runs before the object goes into the returned list, so the result holds the
                // same references in input order, in whatever state Add leaves them. An empty list
                // makes no repository call and returns an empty list. A null list throws at the
                // foreach. If Add throws part way through, the earlier items have already been
                // added and no list is returned.
                repository.Add(InvoiceDetail);
                // Add to the list
                InvoiceDetailCol.Add(InvoiceDetail);
            }
            // Return the list
            return InvoiceDetailCol;
        }
        
        /// <summary>
        ///  UpdateOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for InvoiceDetail</param>
        public void UpdateOne(InvoiceDetail domainObject)
        {
            // Call save
            repository.Save(domainObject);
        }
        
        /// <summary>
        ///  UpdateMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        public void UpdateMany(List<InvoiceDetail> domainObject)
        {
            // Go through each object
            foreach(InvoiceDetail InvoiceDetail in domainObject)
            {
                // Call save
                repository.Save(InvoiceDetail);
            }
        }

        /// <summary>
        ///  DeleteOne Method
        /// </summary>
        /// <param name="domainObject">domainObject for InvoiceDetail</param>
        public void DeleteOne(InvoiceDetail domainObject)
        {
            // Call Remove
            repository.Remove(domainObject.InvoiceDetailID);
        }
        
        /// <summary>
        ///  DeleteMany Method
        /// </summary>
        /// <param name="domainObject">Array of domainObject</param>
        public void DeleteMany(List<InvoiceDetail> domainObject)
        {
            // Go through each object
            foreach(InvoiceDetail InvoiceDetail in domainObject)
            {
                // Call remove
                repository.Remove(InvoiceDetail.InvoiceDetailID);
            }
        }

        /// <summary>
        /// ProcessManyInvoiceDetailXML
        /// </summary>
        /// <param name="items">List of InvoiceDetail</param>
        /// <returns></returns>
        public List<InvoiceDetail> ProcessManyInvoiceDetailXML(List<InvoiceDetail> items)
        {
            // Function to process many at once
            // Setup Some Variables
            StringBuilder sb = new StringBuilder("<InvoiceDetails>");
            // Foreach item
            foreach (InvoiceDetail item in items)
            {
                // Each item becomes one InvoiceDetail element, and the whole batch goes to the
                // repository as a single string in one call. The element names and the order they
                // are written in must therefore match what ProcessManyInvoiceDetailXML reads. The
                // root tag came from the StringBuilder constructor without a line break, so this
                // first element follows it on the same line. An empty items list gives
                // "<InvoiceDetails></InvoiceDetails>" followed by a newline.
                sb.AppendLine("<InvoiceDetail>");
                // Non-nullable numbers are written with ToString(); UnitNum uses the invariant
                // culture.
                sb.AppendLine("<InvoiceDetailID>" + item.InvoiceDetailID.ToString() + "</InvoiceDetailID>");
                sb.AppendLine("<InvoiceID>" + item.InvoiceID.ToString() + "</InvoiceID>");
                // Free-text fields are passed through Global.ReplaceSepciaCharacterXML before they
                // are placed between tags. Numeric and date fields are not.
                sb.AppendLine("<CostCode>" + Global.ReplaceSepciaCharacterXML(item.CostCode) + "</CostCode>");
                sb.AppendLine("<CostDesc>" + Global.ReplaceSepciaCharacterXML(item.CostDesc) + "</CostDesc>");
                // A decimal is written with the invariant culture's decimal separator, so 12.5
                // comes out as "12.5" even under a culture that uses a comma.
                sb.AppendLine("<CostAmount>" + Convert.ToString(item.CostAmount, CultureInfo.InvariantCulture) + "</CostAmount>");
                sb.AppendLine("<CostItemUnitID>" + item.CostItemUnitID.ToString() + "</CostItemUnitID>");
                sb.AppendLine("<UnitNum>" + item.UnitNum.ToString(CultureInfo.InvariantCulture) + "</UnitNum>");
                sb.AppendLine("<SubTotal>" + Convert.ToString(item.SubTotal, CultureInfo.InvariantCulture) + "</SubTotal>");
                // For every nullable field, null is written as an empty element rather than
                // leaving the element out. Each InvoiceDetail element therefore always carries the
                // same set of tags.
                if (item.JobID == null)
                {
                    sb.AppendLine("<JobID></JobID>");
                }
                else
                {
                    sb.AppendLine("<JobID>" + item.JobID.Value.ToString() + "</JobID>");
                }
                if (item.ContractDetailID == null)
                {
                    sb.AppendLine("<ContractDetailID></ContractDetailID>");
                }
                else
                {
                    sb.AppendLine("<ContractDetailID>" + item.ContractDetailID.Value.ToString() + "</ContractDetailID>");
                }
                if (item.GST == null)
                {
                    sb.AppendLine("<GST></GST>");
                }
                else
                {
                    sb.AppendLine("<GST>" + item.GST.Value.ToString(CultureInfo.InvariantCulture) + "</GST>");
                }
                // A bool's ToString() gives "True" or "False" with a capital first letter, not
                // "true" or "false".
                sb.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                if (item.StorageMaterialTypeID == null)
                {
                    sb.AppendLine("<StorageMaterialTypeID></StorageMaterialTypeID>");
                }
                else
                {
                    sb.AppendLine("<StorageMaterialTypeID>" + item.StorageMaterialTypeID.Value.ToString() + "</StorageMaterialTypeID>");
                }
                if (item.StorageActionID == null)
                {
                    sb.AppendLine("<StorageActionID></StorageActionID>");
                }
                else
                {
                    sb.AppendLine("<StorageActionID>" + item.StorageActionID.Value.ToString() + "</StorageActionID>");
                }
                if (item.StorageDaysBillable == null)
                {
                    sb.AppendLine("<StorageDaysBillable></StorageDaysBillable>");
                }
                else
                {
                    sb.AppendLine("<StorageDaysBillable>" + item.StorageDaysBillable.Value.ToString() + "</StorageDaysBillable>");
                }
                if (item.StorageDaysHeld == null)
                {
                    sb.AppendLine("<StorageDaysHeld></StorageDaysHeld>");
                }
                else
                {
                    sb.AppendLine("<StorageDaysHeld>" + item.StorageDaysHeld.Value.ToString() + "</StorageDaysHeld>");
                }
                if (item.StorageSampleCount == null)
                {
                    sb.AppendLine("<StorageSampleCount></StorageSampleCount>");
                }
                else
                {
                    sb.AppendLine("<StorageSampleCount>" + item.StorageSampleCount.Value.ToString() + "</StorageSampleCount>");
                }
                if (item.StorageFlag == null)
                {
                    sb.AppendLine("<StorageFlag></StorageFlag>");
                }
                else
                {
                    sb.AppendLine("<StorageFlag>" + item.StorageFlag.Value.ToString() + "</StorageFlag>");
                }
                if (item.JobStorageRegimeID == null)
                {
                    sb.AppendLine("<JobStorageRegimeID></JobStorageRegimeID>");
                }
                else
                {
                    sb.AppendLine("<JobStorageRegimeID>" + item.JobStorageRegimeID.Value.ToString() + "</JobStorageRegimeID>");
                }
                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The "hh" and "tt" specifiers give a 12-hour clock plus an invariant-culture
                    // AM/PM designator. For example, 14:05:09 is written as "02:05:09 PM" whatever
                    // the current culture, as the invariant culture is used.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // This uses the same 12-hour "hh ... tt" format as CreatedOn, so both
                    // timestamps are written the same way.
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.NoOfUnits == null)
                {
                    sb.AppendLine("<NoOfUnits></NoOfUnits>");
                }
                else
                {
                    sb.AppendLine("<NoOfUnits>" + item.NoOfUnits.Value.ToString() + "</NoOfUnits>");
                }
                if (item.Discount == null)
                {
                    sb.AppendLine("<Discount></Discount>");
                }
                else
                {
                    sb.AppendLine("<Discount>" + item.Discount.Value.ToString(CultureInfo.InvariantCulture) + "</Discount>");
                }
                sb.AppendLine("<DiscountType>" + Global.ReplaceSepciaCharacterXML(item.DiscountType) + "</DiscountType>");
                if (item.DiscountValue == null)
                {
                    sb.AppendLine("<DiscountValue></DiscountValue>");
                }
                else
                {
                    sb.AppendLine("<DiscountValue>" + item.DiscountValue.Value.ToString(CultureInfo.InvariantCulture) + "</DiscountValue>");
                }
                sb.AppendLine("<BusinessUnitName>" + Global.ReplaceSepciaCharacterXML(item.BusinessUnitName) + "</BusinessUnitName>");
                sb.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                sb.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                // Unlike the other text fields, ActionRequired is tested with IsNullOrEmpty. Both
                // null and "" produce an empty element, and the helper is only called when there
                // is text.
                if(String.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                // The null check runs first, so ToString() is only reached for a value. The text
                // is written without going through Global.ReplaceSepciaCharacterXML.
                if(item.TaxRateCode == null)
                {
                    sb.AppendLine("<TaxRateCode></TaxRateCode>");
                }
                else
                {
                    sb.AppendLine("<TaxRateCode>" + item.TaxRateCode.ToString() + "</TaxRateCode>");
                }
                // As with TaxRateCode, null gives an empty element, and a value goes through
                // ToString() without the XML helper.
                if (item.FlexItemNumber == null)
                {
                    sb.AppendLine("<FlexItemNumber></FlexItemNumber>");
                }
                else
                {
                    sb.AppendLine("<FlexItemNumber>" + item.FlexItemNumber.ToString() + "</FlexItemNumber>");
                }
                sb.AppendLine("<TranslatedDesc>" + Global.ReplaceSepciaCharacterXML(item.TranslatedDesc) + "</TranslatedDesc>");
                // As with TaxRateCode, null gives an empty element, and a value goes through
                // ToString() without the XML helper.
                if (item.LanguageID == null)
                {
                    sb.AppendLine("<LanguageID></LanguageID>");
                }
                else
                {
                    sb.AppendLine("<LanguageID>" + item.LanguageID.ToString() + "</LanguageID>");
                }
                // Closes this item's element. It must stay inside the loop so that each item
                // produces exactly one balanced InvoiceDetail element.
                sb.AppendLine("</InvoiceDetail>");
            }
            // Closes the root element that was opened by the StringBuilder constructor. This
            // happens even when items is empty.
            sb.AppendLine("</InvoiceDetails>");
            // Call the function
            return repository.ProcessManyInvoiceDetailXML(sb.ToString());
        }

        /// <summary>
        ///  Search Method
        /// </summary>
        /// <param name="domainObject">WCFSearchParameter</param>
        /// <returns></returns>
        public List<InvoiceDetail> Search(WCFSearchParameter domainObject)
        {
            // GST is the first object - will be in the first index
            bool? gST = (bool?)domainObject.SearchObjects[0];
            // TotalAmount is the second object - will be in the second index
            decimal? totalAmount = (decimal?)domainObject.SearchObjects[1];
            // SubTotal is the third object - will be in the third index
            decimal? subTotal = (decimal?)domainObject.SearchObjects[2];
            // InvoiceID is in index 0
            int? invoiceID = domainObject.SearchInts[0];
            // ContractDetailID is in index 1
            int? contractDetailID = domainObject.SearchInts[1];
            // CostItemUnitID is in index 2
            int? costItemUnitID = domainObject.SearchInts[2];
            // JobID is in index 3
            int? jobID = domainObject.SearchInts[3];
            // CostCode search type is in index 4
            int? costCodeType = domainObject.SearchInts[4];
            // BusinessUnitName search type is in index 5
            int? businessUnitNameType = domainObject.SearchInts[5];
            // StorageMaterialTypeID is in index 6
            int? storageMaterialTypeID = domainObject.SearchInts[6];
            // StorageActionID is in index 7
            int? storageActionID = domainObject.SearchInts[7];
            // CostCode is in index 0
            string costCode = domainObject.SearchStrings[0];
            // BusinessUnitName is in index 1
            string businessUnitName = domainObject.SearchStrings[1];
            // BelongsTo is in index 2
            string belongsTo = domainObject.SearchStrings[2];
            // RecordID is in index 0
            long? recordID = domainObject.SearchBigInts[0];
            // Return the objects
            return repository.GetInvoiceDetailSearch(invoiceID,contractDetailID,SearchHelper.StringOp(costCodeType,costCode),SearchHelper.StringOp(businessUnitNameType,businessUnitName),totalAmount,costItemUnitID,subTotal,recordID,jobID,gST,storageMaterialTypeID,storageActionID,belongsTo);
        }

        /// <summary>
        /// GetGroupedInvoicesByInvoiceId - Call the Repository object / DB
        /// </summary>
        /// <param name="invoiceId">InvoiceID</param>
        /// <param name="active">Active</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetGroupedInvoicesByInvoiceId(int invoiceId, bool active)
        {
            // Call the respository
            return repository.GetGroupedInvoicesByInvoiceID(invoiceId, active);
        }
    }
}
