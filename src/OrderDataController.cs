/*
 * Gives Order records create, read, update, delete, search and batch operations by handing each
 * call to one OrderRepository that every instance shares. The single-item methods call the
 * repository once. The Many methods loop over their list and call the same repository method for
 * each element, in list order. ProcessManyOrderXML turns a list of orders into one XML string and
 * passes it to the repository in a single call, returning the list that call gives back. Search
 * reads criteria from fixed slots of a WCFSearchParameter and forwards them to the repository's
 * search method.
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
    public class OrderDataController : IDALDataController<Order>
    {
        /// <summary>
        /// Static, so every OrderDataController instance and every thread works through this one
        /// repository object; it is private, set once in the static constructor and not reassigned
        /// in this class.
        /// </summary>
        private static OrderRepository repository;

        /// <summary>
        /// Runs once before the type is first used; if the OrderRepository constructor throws, the
        /// runtime reports a TypeInitializationException on that use and on every later use of the
        /// class.
        /// </summary>
        static OrderDataController() 
        {
            repository = new OrderRepository("Oblavan");
        }
        /// <summary>
        /// No lookup logic here: the result, including what comes back when no order has this id,
        /// is whatever GetOrderByOrderID returns.
        /// </summary>
        public Order GetOne(int iD)
        {
             return repository.GetOrderByOrderID(iD);
        }              

        /// <summary>
        /// Fetches ids one at a time, so n ids cost n repository calls. Results keep the input
        /// order, a repeated id such as [5, 5] yields two entries, and an empty list returns an
        /// empty list.
        /// </summary>
        public List<Order> GetMany(List<int> iD)
        {
            // Only a null list is rejected, with a plain System.Exception rather than an
            // ArgumentNullException.
            if (iD == null) { throw new System.Exception("You must supply an id for Order.GetMany."); }
            List<Order> bllList = new List<Order>();
            foreach(var item in iD)
            {
                bllList.Add(repository.GetOrderByOrderID(item));
            }
            return bllList;
        }

        public List<Order> GetAll() 
        {
            return repository.GetAllFromOrder();           
        }                       

        /// <summary>
        /// Returns the same reference it was given, so any values Add writes onto the object are
        /// what the caller sees.
        /// </summary>
        public Order InsertOne(Order domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one by one and returns a new list holding the same references. If Add throws
        /// partway, items already added stay added and the exception propagates without the partial
        /// list; a null list throws as soon as the foreach starts.
        /// </summary>
        public List<Order> InsertMany(List<Order> domainObject) 
        {
            List<Order> retVal = new List<Order>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }

            return retVal;
        }

        public void UpdateOne(Order domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Order> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

         /// <summary>
         /// Only OrderID is read; every other property of the object is ignored by the delete.
         /// </summary>
         public void DeleteOne(Order domainObject) 
         {
             repository.Remove(domainObject.OrderID);
         }

        public void DeleteMany(List<Order> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.OrderID);
            }
        }

         /// <summary>
         /// Writes one &lt;Order&gt; element per item, in list order, and always writes every child
         /// element, so the repository receives the same set of tags for each order. Unset nullable
         /// numbers and dates become empty elements, and the whole document goes to the repository
         /// in one call.
         /// </summary>
         public List<Order> ProcessManyOrderXML(List<Order> items) 
         {
             // The root tag goes into the constructor with no line break, so the first <Order>
             // starts on the same line as <Orders>.
             StringBuilder sb = new StringBuilder("<Orders>");
             foreach (Order item in items)
             {
                 sb.AppendLine("<Order>");
                 sb.AppendLine("<OrderID>" + item.OrderID.ToString() + "</OrderID>");
                 // Text fields pass through Global.ReplaceSepciaCharacterXML before being placed
                 // between tags; numbers and dates are written directly.
                 sb.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                 sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                 // A null date is written as an empty element rather than being left out. Dates
                 // use a 12-hour clock with an AM/PM marker, so 14:05 becomes "2024-01-31 02:05:00
                 // PM". The marker follows the invariant culture.
                 if (item.CreatedOn == null)
                     sb.AppendLine("<CreatedOn></CreatedOn>");
                 else
                     sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                 sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                 if (item.LastUpdatedOn == null)
                     sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                 else
                     sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                 if (item.VendorID == null)
                     sb.AppendLine("<VendorID></VendorID>");
                 else
                     sb.AppendLine("<VendorID>" + item.VendorID.Value.ToString() + "</VendorID>");
                 sb.AppendLine("<ApprovedBy>" + Global.ReplaceSepciaCharacterXML(item.ApprovedBy) + "</ApprovedBy>");
                 if (item.ApprovedOn == null)
                     sb.AppendLine("<ApprovedOn></ApprovedOn>");
                 else
                     sb.AppendLine("<ApprovedOn>" + item.ApprovedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ApprovedOn>");
                 if (item.DivisionID == null)
                     sb.AppendLine("<DivisionID></DivisionID>");
                 else
                     sb.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                 sb.AppendLine("<Status>" + Global.ReplaceSepciaCharacterXML(item.Status) + "</Status>");
                 sb.AppendLine("<InvoiceNumber>" + Global.ReplaceSepciaCharacterXML(item.InvoiceNumber) + "</InvoiceNumber>");
                 sb.AppendLine("<PONumber>" + Global.ReplaceSepciaCharacterXML(item.PONumber) + "</PONumber>");
                 sb.AppendLine("<OrderedBy>" + Global.ReplaceSepciaCharacterXML(item.OrderedBy) + "</OrderedBy>");
                 // bool.ToString writes "True" or "False" with a capital first letter.
                 sb.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                 if (item.Flags == null)
                     sb.AppendLine("<Flags></Flags>");
                 else
                     sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                 if (item.LocationID == null)
                     sb.AppendLine("<LocationID></LocationID>");
                 else
                     sb.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                 // Unlike the other text fields, ActionRequired is tested first, so both null and
                 // "" produce an empty element without calling Global.ReplaceSepciaCharacterXML.
                 if (string.IsNullOrEmpty(item.ActionRequired))
                 {
                     sb.AppendLine("<ActionRequired></ActionRequired>");
                 }
                 else
                 {
                     sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                 }
                 sb.AppendLine("</Order>");
             }
             sb.AppendLine("</Orders>");
             return repository.ProcessManyOrderXML(sb.ToString());
         }

         /// <summary>
         /// Every criterion comes from a fixed slot: the caller must fill SearchObjects[0],
         /// SearchInts[0] to [11], SearchStrings[0] to [6] and SearchDates[0]. Moving a value to
         /// another slot changes which filter it feeds.
         /// </summary>
         public List<Order> Search(WCFSearchParameter domainObject)
         {
             // Unboxes from object, so the slot must hold null or a boxed bool; any other boxed
             // type throws InvalidCastException.
             bool? Active = (System.Boolean?)domainObject.SearchObjects[0];
             int? OrderID = domainObject.SearchInts[0];
             int? VendorID = domainObject.SearchInts[1];
             int? DivisionID = domainObject.SearchInts[2];
             int? SearchOrderIDType = domainObject.SearchInts[3];
             int? SearchDescriptionType = domainObject.SearchInts[4];
             int? OrderedByType = domainObject.SearchInts[5];
             int? SearchStatusType = domainObject.SearchInts[6];
             int? SearchInvoiceNumberType = domainObject.SearchInts[7];
             int? SearchPONumberType = domainObject.SearchInts[8];
             int? SearchCreatedByType = domainObject.SearchInts[9];
             int? SearchActionRequiredType = domainObject.SearchInts[10];
             int? LocationID = domainObject.SearchInts[11];
             string SearchDescriptionText = domainObject.SearchStrings[0];
             string SearchOrderedByText = domainObject.SearchStrings[1];
             string SearchStatusText = domainObject.SearchStrings[2];
             string SearchInvoiceNumberText = domainObject.SearchStrings[3];
             string SearchPONumberText = domainObject.SearchStrings[4];
             string SearchCreatedByText = domainObject.SearchStrings[5];
             string SearchActionRequiredText = domainObject.SearchStrings[6];
             System.DateTime? SearchCreatedOnGreaterLessDate = domainObject.SearchDates[0];


             // The call is positional, so the argument order must follow GetOrderSearch's
             // parameter order. Each text criterion is first combined with an int from SearchInts
             // through SearchHelper.StringOp. VendorID is narrowed to Int16?, so in an unchecked
             // context 40000 would arrive as -25536.
             return repository.GetOrderSearch(SearchHelper.StringOp(SearchDescriptionType, SearchDescriptionText),
                 OrderID,
                 SearchHelper.StringOp(OrderedByType, SearchOrderedByText), SearchCreatedOnGreaterLessDate,
                 (Int16?)VendorID,
                 SearchHelper.StringOp(SearchStatusType, SearchStatusText),
                 SearchHelper.StringOp(SearchInvoiceNumberType, SearchInvoiceNumberText),
                 SearchHelper.StringOp(SearchPONumberType, SearchPONumberText),
                 SearchHelper.StringOp(SearchCreatedByType, SearchCreatedByText),
                 Active,
                 DivisionID, SearchOrderIDType,
                 SearchActionRequiredType, LocationID,
                 SearchActionRequiredText);
         }

         

    }
}
