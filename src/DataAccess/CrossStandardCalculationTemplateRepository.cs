/*
 * Wraps the generic Repository base for CrossStandardCalculationTemplate records, keyed on the
 * long CrossStandardCalculationTemplateID. Its get-all, get-by-key and twelve-filter search each
 * forward to a single base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CrossStandardCalculationTemplateRepository : Repository<CrossStandardCalculationTemplate>
    {
        public CrossStandardCalculationTemplateRepository(string databaseName) : base(databaseName, "CrossStandardCalculationTemplateID")
        {
        }

        public List<CrossStandardCalculationTemplate> GetAllFromCrossStandardCalculationTemplate()
        {
            return GetAll();
        }

        public CrossStandardCalculationTemplate GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateID(long crossStandardCalculationTemplateID)
        {
            return GetOne(crossStandardCalculationTemplateID);
        }

        /// <summary>
        /// equation, equationNode, crossStandardCalculationTemplateTypeID, schemeID, isActive, crossStandardCalculationTemplateTypeID_Op, flags, equipmentTypeID, flags_Op, methodID, keyComponent name no column of CrossStandardCalculationTemplate, so they filter nothing.
        /// </summary>
        public List<CrossStandardCalculationTemplate> GetCrossStandardCalculationTemplateSearch(long? crossStandardCalculationTemplateID, string equation, string equationNode, int? crossStandardCalculationTemplateTypeID, long? schemeID, bool? isActive, int? crossStandardCalculationTemplateTypeID_Op, int? flags, int? equipmentTypeID, int? flags_Op, int? methodID, string keyComponent)
        {
            // Only crossStandardCalculationTemplateID falls outside the non-filtering list. The
            // _Op parameters, such as flags_Op, are projected as separate properties named after
            // themselves. schemeID and the key are sent as long? values, while the other ID
            // filters are int?.
            return Search(new { crossStandardCalculationTemplateID, equation, equationNode, crossStandardCalculationTemplateTypeID, schemeID, isActive, crossStandardCalculationTemplateTypeID_Op, flags, equipmentTypeID, flags_Op, methodID, keyComponent });
        }
    }
}
