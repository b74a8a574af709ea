/*
 * Data access for result additional unit rows, keyed by ResultAdditionalUnitID. Each method is one
 * call to the Repository base. The field lookup forwards an extra parameter, and the XML processor
 * takes an optional DbTransaction so a caller can pass its own transaction; the default is null.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultAdditionalUnitRepository : Repository<ResultAdditionalUnit>
    {
        public ResultAdditionalUnitRepository(string databaseName) : base(databaseName, "ResultAdditionalUnitID")
        {
        }

        public List<ResultAdditionalUnit> GetAllFromResultAdditionalUnit()
        {
            return GetAll();
        }

        public List<ResultAdditionalUnit> GetManyResultAdditionalUnitsByField(string xmlFields, string searchField, string extraParameter)
        {
            // extraParameter is forwarded unchanged as the third argument of GetManyByField.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public ResultAdditionalUnit GetResultAdditionalUnitByResultAdditionalUnitID(long resultAdditionalUnitID)
        {
            return GetOne(resultAdditionalUnitID);
        }

        /// <summary>
        /// searchType, searchType8, searchType9, searchOption7 name no column of ResultAdditionalUnit, so they filter nothing.
        /// </summary>
        public List<ResultAdditionalUnit> GetResultAdditionalUnitSearch(long? resultAdditionalUnitID, long? resultID, decimal? entry, string formatedEntry, int? unitID, string displayFormat, string minDL, string minDLDisplay, string maxDL, string maxDLDisplay, int? searchType, bool? active, int? searchType8, int? searchType9, string searchOption7)
        {
            // Every parameter goes in under its own name, including the spelling formatedEntry.
            return Search(new { resultAdditionalUnitID, resultID, entry, formatedEntry, unitID, displayFormat, minDL, minDLDisplay, maxDL, maxDLDisplay, searchType, active, searchType8, searchType9, searchOption7 });
        }

        public List<ResultAdditionalUnit> ProcessManyResultAdditionalUnitXML(string xml, DbTransaction dbTransaction = null)
        {
            // dbTransaction is passed on even when it is null, so ProcessXML decides what happens
            // in that case.
            return ProcessXML(xml, dbTransaction);
        }
    }
}
