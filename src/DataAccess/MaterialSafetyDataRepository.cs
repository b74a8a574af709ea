/*
 * Reads and writes MaterialSafetyData rows through the generic Repository base. Each public method
 * makes exactly one base call: GetAll, GetOne by key, Search over an anonymous filter object, or
 * ProcessXML, and returns its result unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class MaterialSafetyDataRepository : Repository<MaterialSafetyData>
    {
        /// <summary>
        /// The second base argument names the key column, and it matches the ID that the single-row
        /// lookup below takes.
        /// </summary>
        public MaterialSafetyDataRepository(string databaseName) : base(databaseName, "MaterialSafetyDataID")
        {
        }

        public List<MaterialSafetyData> GetAllFromMaterialSafetyData()
        {
            return GetAll();
        }

        public MaterialSafetyData GetMaterialSafetyDataByMaterialSafetyDataID(int materialSafetyDataID)
        {
            return GetOne(materialSafetyDataID);
        }

        /// <summary>
        /// classification name no column of MaterialSafetyData, so they filter nothing.
        /// </summary>
        public List<MaterialSafetyData> GetMaterialSafetyDataSearch(int? materialSafetyDataID, int? locationID, short? divisionID, string belongsTo, string recordID, int? classification, bool? active, string description, string uNNumber, int? productClassOp, int? packingGroupOp, string pPE)
        {
            // Every parameter goes into the filter object whether null or not, and each property
            // keeps its parameter's name and casing, such as uNNumber and pPE. What a null value
            // means is decided by Search.
            return Search(new { materialSafetyDataID, locationID, divisionID, belongsTo, recordID, classification, active, description, uNNumber, productClassOp, packingGroupOp, pPE });
        }

        /// <summary>
        /// The XML string is handed to ProcessXML without a transaction, and the list it returns is
        /// passed back as is.
        /// </summary>
        public List<MaterialSafetyData> ProcessManyMaterialSafetyDataXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
