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
        /// priceGreaterThan, priceLessThan, totalCost, orderQtyGreater, unitOfMeasureID, inventoryItemID, orderItemStatusID name no column of OrderItem, so they filter nothing.
        /// (orderQtyGreater sits beside the OrderQty slots, but no code says what it compares.)
        /// searchStatusType is the operator of Status, for which the search brings no value, so it
        /// filters nothing. The ...GreaterLessDate dates match their columns as given: no slot says
        /// whether greater or less.
        /// </summary>
        public List<OrderItem> GetOrderItemSearch(int? orderID, string searchOrderedQtyText, decimal? priceGreaterThan, decimal? priceLessThan, decimal? totalCost, int? searchItemIDType, DateTime? searchReceivedOnGreaterLessDate, string searchItemIDText, int? orderQtyGreater, string searchReceivedQtyText, string searchInvoiceNumberText, string searchPartNumberText, string searchLotNumberText, DateTime? searchExpirationDateGreaterLessDate, int? searchOrderedQtyType, bool? active, int? unitOfMeasureID, int? inventoryItemID, int? searchStatusType, int? orderItemStatusID, string searchSerialNumberText)
        {
            return Search(new { orderID, OrderQty = searchOrderedQtyText, priceGreaterThan, priceLessThan, totalCost, ItemIDOp = searchItemIDType, ReceivedOn = searchReceivedOnGreaterLessDate, ItemID = searchItemIDText, orderQtyGreater, ReceivedQty = searchReceivedQtyText, InvoiceNumber = searchInvoiceNumberText, PartNumber = searchPartNumberText, LotNumber = searchLotNumberText, ExpirationDate = searchExpirationDateGreaterLessDate, OrderQtyOp = searchOrderedQtyType, active, unitOfMeasureID, inventoryItemID, StatusOp = searchStatusType, orderItemStatusID, SerialNumber = searchSerialNumberText });
        }

        public List<OrderItem> ProcessManyOrderItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
