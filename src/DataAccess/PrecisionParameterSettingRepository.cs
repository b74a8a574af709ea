/*
 * Gives access to precision parameter settings through the generic Repository base: all rows, one
 * row by its long key, rows by a field list, a filtered search, and a batch built from XML. Each
 * method forwards its arguments to one base call and adds no logic of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PrecisionParameterSettingRepository : Repository<PrecisionParameterSetting>
    {
        public PrecisionParameterSettingRepository(string databaseName) : base(databaseName, "PrecisionParameterSettingID")
        {
        }

        public List<PrecisionParameterSetting> GetAllFromPrecisionParameterSetting()
        {
            return GetAll();
        }

        public List<PrecisionParameterSetting> GetManyPrecisionParameterSettingsByField(string xmlFields, string searchField, string extraParameter)
        {
            // xmlFields, searchField and extraParameter go to GetManyByField unchanged; the base
            // decides what each one must hold.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public PrecisionParameterSetting GetPrecisionParameterSettingByPrecisionParameterSettingID(long precisionParameterSettingID)
        {
            // The key is a long here, so a caller holding an int id converts to it implicitly.
            return GetOne(precisionParameterSettingID);
        }

        /// <summary>
        /// zonPrecisionParameterSettingID, tcondition, lRUBy, lRUOp, cROp, recordStatusOp name no column of PrecisionParameterSetting, so they filter nothing.
        /// </summary>
        public List<PrecisionParameterSetting> GetPrecisionParameterSettingSearch(long? zonPrecisionParameterSettingID, string type, string storeIn, string tcondition, string expression, int? flags, string displayFormat, string belongsTo, string recordID, bool? active, short? lRUBy, int? lRUOp, int? cROp, int? recordStatusOp, string actionRequired)
        {
            // Each argument becomes a property with the same name on the anonymous object. This
            // includes zonPrecisionParameterSettingID, the only long, which is passed as written
            // and not under the key's name.
            return Search(new { zonPrecisionParameterSettingID, type, storeIn, tcondition, expression, flags, displayFormat, belongsTo, recordID, active, lRUBy, lRUOp, cROp, recordStatusOp, actionRequired });
        }

        public List<PrecisionParameterSetting> ProcessManyPrecisionParameterSettingXML(string xml)
        {
            // The XML string goes to ProcessXML unchanged, and its result list is returned as it
            // is.
            return ProcessXML(xml);
        }
    }
}
