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
        /// searchDescriptionText, searchOrderedByText, searchCreatedOnGreaterLessDate, searchStatusText, searchInvoiceNumberText, searchPONumberText, searchCreatedByText, searchOrderIDType, searchActionRequiredType, searchActionRequiredText name no column of Order, so they filter nothing.
        /// </summary>
        public List<Order> GetOrderSearch(string searchDescriptionText, int? orderID, string searchOrderedByText, DateTime? searchCreatedOnGreaterLessDate, short? vendorID, string searchStatusText, string searchInvoiceNumberText, string searchPONumberText, string searchCreatedByText, bool? active, int? divisionID, int? searchOrderIDType, int? searchActionRequiredType, int? locationID, string searchActionRequiredText)
        {
            return Search(new { searchDescriptionText, orderID, searchOrderedByText, searchCreatedOnGreaterLessDate, vendorID, searchStatusText, searchInvoiceNumberText, searchPONumberText, searchCreatedByText, active, divisionID, searchOrderIDType, searchActionRequiredType, locationID, searchActionRequiredText });
        }

        public List<Order> ProcessManyOrderXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
