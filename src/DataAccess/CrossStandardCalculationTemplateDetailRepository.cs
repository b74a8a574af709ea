using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CrossStandardCalculationTemplateDetailRepository : Repository<CrossStandardCalculationTemplateDetail>
    {
        public CrossStandardCalculationTemplateDetailRepository(string databaseName) : base(databaseName, "CrossStandardCalculationTemplateDetailID")
        {
        }

        public List<CrossStandardCalculationTemplateDetail> GetAllFromCrossStandardCalculationTemplateDetail()
        {
            return GetAll();
        }

        public CrossStandardCalculationTemplateDetail GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailID(long crossStandardCalculationTemplateDetailID)
        {
            return GetOne(crossStandardCalculationTemplateDetailID);
        }

        /// <summary>
        /// cSTD_cstdID, dependentSchemeElementID_Op, fieldType, fieldType_Op, flags_Op name no column of CrossStandardCalculationTemplateDetail, so they filter nothing.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetail> GetCrossStandardCalculationTemplateDetailSearch(long? cSTD_cstdID, long? schemeID, int? dependentSchemeElementID, string dependentElementSymbol, int? dependentSchemeElementID_Op, int? fieldType, int? fieldType_Op, int? flags_Op, int? locationID, string equation)
        {
            return Search(new { cSTD_cstdID, schemeID, dependentSchemeElementID, dependentElementSymbol, dependentSchemeElementID_Op, fieldType, fieldType_Op, flags_Op, locationID, equation });
        }

        public List<CrossStandardCalculationTemplateDetail> GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }
    }
}
