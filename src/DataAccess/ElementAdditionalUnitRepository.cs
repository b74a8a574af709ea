/*
 * Reads ElementAdditionalUnit records keyed on ElementAdditionalUnitID, finds several by one field
 * through the base GetManyByField, and hands XML to ProcessXML. Each method passes its arguments
 * to a single base call unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ElementAdditionalUnitRepository : Repository<ElementAdditionalUnit>
    {
        public ElementAdditionalUnitRepository(string databaseName) : base(databaseName, "ElementAdditionalUnitID")
        {
        }

        public List<ElementAdditionalUnit> GetAllFromElementAdditionalUnit()
        {
            return GetAll();
        }

        public ElementAdditionalUnit GetElementAdditionalUnitByElementAdditionalUnitID(int elementAdditionalUnitID)
        {
            return GetOne(elementAdditionalUnitID);
        }

        /// <summary>
        /// b, h, j, c, d, a, f, g, i name no column of ElementAdditionalUnit, so they filter nothing.
        /// </summary>
        public List<ElementAdditionalUnit> GetElementAdditionalUnitSearch(int? b, string h, long? j, int? c, int? d, bool? a, int? f, int? g, string i)
        {
            return Search(new { b, h, j, c, d, a, f, g, i });
        }

        /// <summary>
        /// searchField names the column to match, as the email spooler repositories pass
        /// "RecordID", and xmlFields carries the values to look for. extraParameter is forwarded as
        /// the base method's third argument.
        /// </summary>
        public List<ElementAdditionalUnit> GetManyElementAdditionalUnitsByField(string xmlFields, string searchField, string extraParameter)
        {
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public List<ElementAdditionalUnit> ProcessManyElementAdditionalUnitXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
