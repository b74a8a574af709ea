using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class OrderItemRepository : Repository<OrderItem>
    {
        public OrderItemRepository(string databaseName) : base(databaseName, "OrderItemID")
        {
        }

        public List<OrderItem> GetAllFromOrderItem()
        {
            return GetAll();
        }

        public OrderItem GetOrderItemByOrderItemID(int orderItemID)
        {
            return GetOne(orderItemID);
        }

        /// <summary>
        /// searchOrderedQtyText, priceGreaterThan, priceLessThan, totalCost, searchItemIDType, searchReceivedOnGreaterLessDate, searchItemIDText, orderQtyGreater, searchReceivedQtyText, searchInvoiceNumberText, searchPartNumberText, searchLotNumberText, searchExpirationDateGreaterLessDate, searchOrderedQtyType, unitOfMeasureID, inventoryItemID, searchStatusType, orderItemStatusID, searchSerialNumberText name no column of OrderItem, so they filter nothing.
        /// </summary>
        public List<OrderItem> GetOrderItemSearch(int? orderID, string searchOrderedQtyText, decimal? priceGreaterThan, decimal? priceLessThan, decimal? totalCost, int? searchItemIDType, DateTime? searchReceivedOnGreaterLessDate, string searchItemIDText, int? orderQtyGreater, string searchReceivedQtyText, string searchInvoiceNumberText, string searchPartNumberText, string searchLotNumberText, DateTime? searchExpirationDateGreaterLessDate, int? searchOrderedQtyType, bool? active, int? unitOfMeasureID, int? inventoryItemID, int? searchStatusType, int? orderItemStatusID, string searchSerialNumberText)
        {
            return Search(new { orderID, searchOrderedQtyText, priceGreaterThan, priceLessThan, totalCost, searchItemIDType, searchReceivedOnGreaterLessDate, searchItemIDText, orderQtyGreater, searchReceivedQtyText, searchInvoiceNumberText, searchPartNumberText, searchLotNumberText, searchExpirationDateGreaterLessDate, searchOrderedQtyType, active, unitOfMeasureID, inventoryItemID, searchStatusType, orderItemStatusID, searchSerialNumberText });
        }

        public List<OrderItem> ProcessManyOrderItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
