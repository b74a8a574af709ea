/*
 * Wraps the generic Repository base for CostItemExtended records, keyed on CostItemExtendedID.
 * Beside the usual get-all, get-by-key, search and XML processing, it adds a field-based lookup.
 * Each method forwards its arguments unchanged to one base member.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CostItemExtendedRepository : Repository<CostItemExtended>
    {
        public CostItemExtendedRepository(string databaseName) : base(databaseName, "CostItemExtendedID")
        {
        }

        public List<CostItemExtended> GetAllFromCostItemExtended()
        {
            return GetAll();
        }

        public CostItemExtended GetCostItemExtendedByCostItemExtendedID(int costItemExtendedID)
        {
            return GetOne(costItemExtendedID);
        }

        /// <summary>
        /// int_CostItemExtendedID, string_CostCode, string_BelongsTo, string_RecordID, string_CostDesc, int_CreatedOn_DateOp, int_LastUpdatedOn_DateOp, string_CreatedBy name no column of CostItemExtended, so they filter nothing.
        /// </summary>
        public List<CostItemExtended> GetCostItemExtendedSearch(int? int_CostItemExtendedID, string string_CostCode, string string_BelongsTo, string string_RecordID, string string_CostDesc, int? int_CreatedOn_DateOp, int? int_LastUpdatedOn_DateOp, string string_CreatedBy)
        {
            // The filters keep their type-prefixed names, such as string_CostCode, when projected
            // into the object passed to Search.
            return Search(new { int_CostItemExtendedID, string_CostCode, string_BelongsTo, string_RecordID, string_CostDesc, int_CreatedOn_DateOp, int_LastUpdatedOn_DateOp, string_CreatedBy });
        }

        public List<CostItemExtended> GetManyCostItemExtendedsByField(string xmlFields, string searchField, string extraParameter)
        {
            // The three strings go to GetManyByField in the same order: xmlFields, searchField,
            // extraParameter. Nothing is checked or trimmed here, so null or empty values reach
            // the base as given.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public List<CostItemExtended> ProcessManyCostItemExtendedXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
