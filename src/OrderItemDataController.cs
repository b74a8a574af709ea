/*
 * Gives OrderItem records create, read, update, delete, search and batch operations by handing
 * each call to one OrderItemRepository that every instance shares. Single-item methods call the
 * repository once. The Many methods repeat the same call for each list element in order.
 * ProcessManyOrderItemXML writes the items into one XML string, mixing text, dates, decimals and
 * ids, and sends it to the repository in one call, returning that call's list. Search unpacks
 * decimals, flags, ints, strings and dates from fixed positions of a WCFSearchParameter and
 * forwards them to the repository's search method.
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
    public class OrderItemDataController : IDALDataController<OrderItem>
    {
        /// <summary>
        /// Static and private, so every instance and thread shares this one repository; it is
        /// assigned only in the static constructor.
        /// </summary>
        private static OrderItemRepository repository;

        /// <summary>
        /// Runs once before first use of the type; an exception from the OrderItemRepository
        /// constructor makes this and every later use of the class fail with
        /// TypeInitializationException.
        /// </summary>
        static OrderItemDataController() 
        {
            repository = new OrderItemRepository("Oblavan");
        }
        /// <summary>
        /// The result for a missing id is whatever GetOrderItemByOrderItemID returns; nothing here
        /// checks it.
        /// </summary>
        public OrderItem GetOne(int iD)
        {
             return repository.GetOrderItemByOrderItemID(iD);
        }              

        /// <summary>
        /// One repository call per id, results in input order. Duplicate ids give duplicate
        /// entries, and an empty list returns an empty list.
        /// </summary>
        public List<OrderItem> GetMany(List<int> iD)
        {
            // Only null is rejected, with a plain System.Exception.
            if (iD == null) { throw new System.Exception("You must supply an id for OrderItem.GetMany."); }
            List<OrderItem> bllList = new List<OrderItem>();
            foreach(var item in iD)
            {
                bllList.Add(repository.GetOrderItemByOrderItemID(item));
            }
            return bllList;
        }

        public List<OrderItem> GetAll() 
        {
            return repository.GetAllFromOrderItem();           
        }                       

        /// <summary>
        /// Returns the caller's own object, so anything Add sets on it is visible in the result.
        /// </summary>
        public OrderItem InsertOne(OrderItem domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Each item is added before it joins the result list. A throw from Add leaves earlier
        /// items added and discards the partial list, and a null list throws when the foreach
        /// starts.
        /// </summary>
        public List<OrderItem> InsertMany(List<OrderItem> domainObject) 
        {
            List<OrderItem> retVal = new List<OrderItem>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }

            return retVal;
        }

        public void UpdateOne(OrderItem domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<OrderItem> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

         /// <summary>
         /// The delete uses only OrderItemID; other properties are not read.
         /// </summary>
         public void DeleteOne(OrderItem domainObject) 
         {
             repository.Remove(domainObject.OrderItemID);
         }

        public void DeleteMany(List<OrderItem> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.OrderItemID);
            }
        }

         /// <summary>
         /// Writes one &lt;OrderItem&gt; element per item in list order, always with the full set
         /// of child elements, so unset nullable values appear as empty tags rather than being left
         /// out. The finished string goes to the repository in a single call.
         /// </summary>
         public List<OrderItem> ProcessManyOrderItemXML(List<OrderItem> items) 
         {
             // The constructor seeds the root tag without a line break, so the first <OrderItem>
             // follows <OrderItems> on the same line.
             StringBuilder sb = new StringBuilder("<OrderItems>");
             foreach (OrderItem item in items)
             {
                 sb.AppendLine("<OrderItem>");
                 sb.AppendLine("<OrderItemID>" + item.OrderItemID.ToString() + "</OrderItemID>");
                 // OrderItemID, ItemID and OrderID are written with plain ToString and no null
                 // test, unlike the nullable ids further down.
                 sb.AppendLine("<ItemID>" + item.ItemID.ToString() + "</ItemID>");
                 // Null dates become empty elements. Set dates use 12-hour time with an AM/PM
                 // marker from the invariant culture, so 14:05 becomes "02:05:00 PM".
                 if (item.CreatedOn == null)
                     sb.AppendLine("<CreatedOn></CreatedOn>");
                 else
                     sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                 // Text fields such as CreatedBy pass through Global.ReplaceSepciaCharacterXML;
                 // numbers and dates are written without it.
                 sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                 if (item.LastUpdatedOn == null)
                     sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                 else
                     sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                 sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                 sb.AppendLine("<InvoiceNumber>" + Global.ReplaceSepciaCharacterXML(item.InvoiceNumber) + "</InvoiceNumber>");
                 // Cost values use the invariant culture, so 12.5 is always written as "12.5".
                 if (item.SalesTax == null)
                     sb.AppendLine("<SalesTax></SalesTax>");
                 else
                     sb.AppendLine("<SalesTax>" + item.SalesTax.Value.ToString(CultureInfo.InvariantCulture) + "</SalesTax>");
                 if (item.ItemCost == null)
                     sb.AppendLine("<ItemCost></ItemCost>");
                 else
                     sb.AppendLine("<ItemCost>" + item.ItemCost.Value.ToString(CultureInfo.InvariantCulture) + "</ItemCost>");
                 if (item.ActualCost == null)
                     sb.AppendLine("<ActualCost></ActualCost>");
                 else
                     sb.AppendLine("<ActualCost>" + item.ActualCost.Value.ToString(CultureInfo.InvariantCulture) + "</ActualCost>");
                 // Quantities use the same invariant format as the cost values above, so the
                 // decimal separator stays "." whatever the server culture.
                 if (item.ReceivedQty == null)
                     sb.AppendLine("<ReceivedQty></ReceivedQty>");
                 else
                     sb.AppendLine("<ReceivedQty>" + item.ReceivedQty.Value.ToString(CultureInfo.InvariantCulture) + "</ReceivedQty>");
                 if (item.ReceivedOn == null)
                     sb.AppendLine("<ReceivedOn></ReceivedOn>");
                 else
                     sb.AppendLine("<ReceivedOn>" + item.ReceivedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ReceivedOn>");
                 sb.AppendLine("<ReceivedBy>" + Global.ReplaceSepciaCharacterXML(item.ReceivedBy) + "</ReceivedBy>");
                 if (item.OrderQty == null)
                     sb.AppendLine("<OrderQty></OrderQty>");
                 else
                     sb.AppendLine("<OrderQty>" + item.OrderQty.Value.ToString(CultureInfo.InvariantCulture) + "</OrderQty>");
                 sb.AppendLine("<Status>" + Global.ReplaceSepciaCharacterXML(item.Status) + "</Status>");
                 sb.AppendLine("<PartNumber>" + Global.ReplaceSepciaCharacterXML(item.PartNumber) + "</PartNumber>");
                 sb.AppendLine("<LotNumber>" + Global.ReplaceSepciaCharacterXML(item.LotNumber) + "</LotNumber>");
                 sb.AppendLine("<SerialNumber>" + Global.ReplaceSepciaCharacterXML(item.SerialNumber) + "</SerialNumber>");
                 // ExpirationDate uses the same 12-hour pattern with an AM/PM marker as the other
                 // dates, so a date-only value at midnight comes out as "12:00:00 AM".
                 if (item.ExpirationDate == null)
                     sb.AppendLine("<ExpirationDate></ExpirationDate>");
                 else
                     sb.AppendLine("<ExpirationDate>" + item.ExpirationDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ExpirationDate>");
                 if (item.InventoryID == null)
                     sb.AppendLine("<InventoryID></InventoryID>");
                 else
                     sb.AppendLine("<InventoryID>" + item.InventoryID.Value.ToString() + "</InventoryID>");
                 // bool.ToString gives "True" or "False" with a capital first letter.
                 sb.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                 if (item.Flags == null)
                     sb.AppendLine("<Flags></Flags>");
                 else
                     sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                 sb.AppendLine("<OrderID>" + item.OrderID.ToString() + "</OrderID>");
                 // Both null and "" give an empty element here without calling
                 // Global.ReplaceSepciaCharacterXML; the other text fields are passed to it
                 // unchecked.
                 if (string.IsNullOrEmpty(item.ActionRequired))
                 {
                     sb.AppendLine("<ActionRequired></ActionRequired>");
                 }
                 else
                 {
                     sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                 }
                 sb.AppendLine("</OrderItem>");
             }
             sb.AppendLine("</OrderItems>");
             return repository.ProcessManyOrderItemXML(sb.ToString());
         }

         /// <summary>
         /// Reads fixed slots, so the caller must fill SearchObjects[0] to [3], SearchInts[0] to
         /// [13], SearchStrings[0] to [6] and SearchDates[0] to [1]; a value in the wrong slot
         /// feeds a different filter.
         /// </summary>
         public List<OrderItem> Search(WCFSearchParameter domainObject)
         {
             // Unboxing needs an exact boxed decimal or null: a boxed double or int in these slots
             // throws InvalidCastException.
             decimal? PriceGreaterThan = (decimal?)domainObject.SearchObjects[0];
             decimal? PriceLessThan = (decimal?)domainObject.SearchObjects[1];
             decimal? TotalCost = (decimal?)domainObject.SearchObjects[2];
             // This slot must hold null or a boxed bool, or the unboxing cast throws.
             System.Boolean? Active = (System.Boolean?)domainObject.SearchObjects[3];
             int? OrderID = domainObject.SearchInts[0];
             int? SearchItemIDType = domainObject.SearchInts[1];
             int? OrderQtyGreater = domainObject.SearchInts[2];
             int? SearchOrderedQtyType = domainObject.SearchInts[3];
             int? UnitOfMeasureID = domainObject.SearchInts[4];
             int? InventoryItemID = domainObject.SearchInts[5];
             int? ReceivedQtyGreater = domainObject.SearchInts[6];
             int? SearchReceivedQtyType = domainObject.SearchInts[7];
             int? SearchInvoiceNumberType = domainObject.SearchInts[8];
             int? SearchPartNumberType = domainObject.SearchInts[9];
             int? SearchLotNumberType = domainObject.SearchInts[10];
             int? SearchSerialNumberType = domainObject.SearchInts[11];
             int? SearchStatusType = domainObject.SearchInts[12];
             int? OrderItemStatusID = domainObject.SearchInts[13];
             string SearchOrderedQtyText = domainObject.SearchStrings[0];
             string SearchItemIDText = domainObject.SearchStrings[1];
             string SearchReceivedQtyText = domainObject.SearchStrings[2];
             string SearchInvoiceNumberText = domainObject.SearchStrings[3];
             string SearchPartNumberText = domainObject.SearchStrings[4];
             string SearchLotNumberText = domainObject.SearchStrings[5];
             string SearchSerialNumberText = domainObject.SearchStrings[6];
             System.DateTime? SearchReceivedOnGreaterLessDate = domainObject.SearchDates[0];
             System.DateTime? SearchExpirationDateGreaterLessDate = domainObject.SearchDates[1];


             // The call is positional, so argument order must follow GetOrderItemSearch's
             // parameter list. Each SearchHelper.StringOp call combines one SearchInts value with
             // one SearchStrings value, and those pairings decide which repository parameter each
             // criterion reaches. Other ints such as OrderQtyGreater and SearchItemIDType are
             // passed through unchanged.
             return repository.GetOrderItemSearch(OrderID, SearchHelper.StringOp(ReceivedQtyGreater, SearchOrderedQtyText),
                 PriceGreaterThan, PriceLessThan, TotalCost, SearchItemIDType, SearchReceivedOnGreaterLessDate,
                 SearchHelper.StringOp(SearchReceivedQtyType, SearchItemIDText), OrderQtyGreater,
                 SearchHelper.StringOp(SearchInvoiceNumberType, SearchReceivedQtyText),
                 SearchHelper.StringOp(SearchPartNumberType, SearchInvoiceNumberText),
                 SearchHelper.StringOp(SearchLotNumberType, SearchPartNumberText),
                 SearchHelper.StringOp(SearchSerialNumberType, SearchLotNumberText),
                 SearchExpirationDateGreaterLessDate,
                 SearchOrderedQtyType,
                 Active, UnitOfMeasureID, InventoryItemID, SearchStatusType, OrderItemStatusID, SearchSerialNumberText);
         }

         

    }
}
