/*
 * Reads and searches Part records over the generic Repository base, keyed by an int "PartID", and
 * exposes the base's field lookup publicly. GetManyPartsByField takes no transaction and forwards
 * all three strings as they come. The caller therefore chooses both the field name and the extra
 * condition text.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PartRepository : Repository<Part>
    {
        public PartRepository(string databaseName) : base(databaseName, "PartID")
        {
        }

        public List<Part> GetAllFromPart()
        {
            return GetAll();
        }

        /// <summary>
        /// searchField and extraParameter go to the base as free text. ObjectXMLRepository shows
        /// the form a caller builds, for example "BelongsTo" with "ObjectXMLTypeID=5".
        /// </summary>
        public List<Part> GetManyPartsByField(string xmlFields, string searchField, string extraParameter)
        {
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public Part GetPartByPartID(int partID)
        {
            return GetOne(partID);
        }

        /// <summary>
        /// searchObject, searchComposition, searchProcedureID, searchPartData, searchShipMode, searchIsPartRemoved, searchReceiptNum, searchReportNum, searchValue, searchSpecNumber, searchIDNumber, searchIsPartActive, searchDate, searchMaterialData, searchHasErrors, searchUltrasonicTagData, searchTagCheckData, searchTotalMasters, searchHasWarnings, searchTotalChildren, searchQueueID, searchSOWID, searchProcedureNumber name no column of Part, so they filter nothing.
        /// </summary>
        public List<Part> GetPartSearch(int? searchObject, string searchComposition, short? searchProcedureID, string searchPartData, string searchShipMode, int? searchIsPartRemoved, string searchReceiptNum, string searchReportNum, decimal? searchValue, string searchSpecNumber, string searchIDNumber, bool? searchIsPartActive, DateTime? searchDate, string searchMaterialData, int? searchHasErrors, string searchUltrasonicTagData, string searchTagCheckData, string searchTotalMasters, int? searchHasWarnings, string searchTotalChildren, int? partID, int? searchQueueID, int? searchSOWID, string searchProcedureNumber)
        {
            // partID is the one member of the twenty-four not named in the list above. The other
            // twenty-three still reach Search under their parameter names, null or not.
            return Search(new { searchObject, searchComposition, searchProcedureID, searchPartData, searchShipMode, searchIsPartRemoved, searchReceiptNum, searchReportNum, searchValue, searchSpecNumber, searchIDNumber, searchIsPartActive, searchDate, searchMaterialData, searchHasErrors, searchUltrasonicTagData, searchTagCheckData, searchTotalMasters, searchHasWarnings, searchTotalChildren, partID, searchQueueID, searchSOWID, searchProcedureNumber });
        }
    }
}
