/*
 * Reads ObjectToCostItem rows through the generic Repository base keyed on ObjectToCostItemID. It
 * searches them with nine values and forwards XML to ProcessXML, each method making one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectToCostItemRepository : Repository<ObjectToCostItem>
    {
        public ObjectToCostItemRepository(string databaseName) : base(databaseName, "ObjectToCostItemID")
        {
        }

        public List<ObjectToCostItem> GetAllFromObjectToCostItem()
        {
            return GetAll();
        }

        public ObjectToCostItem GetObjectToCostItemByObjectToCostItemID(int objectToCostItemID)
        {
            return GetOne(objectToCostItemID);
        }

        public List<ObjectToCostItem> GetObjectToCostItemSearch(int? objectToCostItemId, string belongsTo, string recordId, int? costItemId, decimal? price, int? flags, int? lastUpdatedBy, int? lastUpdatedByOp, string actionRequired)
        {
            // The filter object keeps the parameters' own casing, such as objectToCostItemId and
            // costItemId, and holds price as a decimal?. A null argument is still present as a
            // null property.
            return Search(new { objectToCostItemId, belongsTo, recordId, costItemId, price, flags, lastUpdatedBy, lastUpdatedByOp, actionRequired });
        }

        public List<ObjectToCostItem> ProcessManyObjectToCostItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
