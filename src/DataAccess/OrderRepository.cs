/*
 * Reads, searches and bulk-processes Order records through the generic Repository base, keyed by
 * an int "OrderID". Unlike the repositories that pass parameter names straight through, this
 * search renames its search...Text and search...Type slots to other member names before calling
 * Search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class OrderRepository : Repository<Order>
    {
        public OrderRepository(string databaseName) : base(databaseName, "OrderID")
        {
        }

        public List<Order> GetAllFromOrder()
        {
            return GetAll();
        }

        public Order GetOrderByOrderID(int orderID)
        {
            return GetOne(orderID);
        }

        /// <summary>
        /// searchCreatedOnGreaterLessDate matches CreatedOn as given: no slot says whether greater
        /// or less.
        /// </summary>
        public List<Order> GetOrderSearch(string searchDescriptionText, int? orderID, string searchOrderedByText, DateTime? searchCreatedOnGreaterLessDate, short? vendorID, string searchStatusText, string searchInvoiceNumberText, string searchPONumberText, string searchCreatedByText, bool? active, int? divisionID, int? searchOrderIDType, int? searchActionRequiredType, int? locationID, string searchActionRequiredText)
        {
            // Each renamed member carries the parameter's value: searchDescriptionText "pump"
            // reaches Search as Description = "pump", and searchOrderIDType reaches it as
            // OrderIDOp. vendorID, active, divisionID and locationID keep their own names.
            return Search(new { Description = searchDescriptionText, orderID, OrderedBy = searchOrderedByText, CreatedOn = searchCreatedOnGreaterLessDate, vendorID, Status = searchStatusText, InvoiceNumber = searchInvoiceNumberText, PONumber = searchPONumberText, CreatedBy = searchCreatedByText, active, divisionID, OrderIDOp = searchOrderIDType, ActionRequiredOp = searchActionRequiredType, locationID, ActionRequired = searchActionRequiredText });
        }

        public List<Order> ProcessManyOrderXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
