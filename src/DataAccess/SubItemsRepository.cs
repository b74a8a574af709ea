/*
 * Reads SubItems rows through Repository<SubItems> base methods and hands XML to ProcessXML, keyed
 * by the SubItemsID name.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SubItemsRepository : Repository<SubItems>
    {
        public SubItemsRepository(string databaseName) : base(databaseName, "SubItemsID")
        {
        }

        public List<SubItems> GetAllFromSubItems()
        {
            return GetAll();
        }

        public SubItems GetSubItemsBySubItemsID(int subItemsID)
        {
            return GetOne(subItemsID);
        }

        /// <summary>
        /// searchText name no column of SubItems, so they filter nothing.
        /// </summary>
        public List<SubItems> GetSubItemsSearch(int? inventoryID, int? itemID, decimal? quantity, int? unitID, bool? active, int? subItemsID, int? createdByOp, int? lastUpdatedByOp, string searchText)
        {
            // Eight of the nine values are missing from the summary's list, among them quantity as
            // a decimal? and the createdByOp and lastUpdatedByOp ints; all go in under their
            // parameter names.
            return Search(new { inventoryID, itemID, quantity, unitID, active, subItemsID, createdByOp, lastUpdatedByOp, searchText });
        }

        public List<SubItems> ProcessManySubItemsXML(string xml)
        {
            // The XML string and the returned list pass through unchanged.
            return ProcessXML(xml);
        }
    }
}
