/*
 * Exposes only the template key, a long that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CrossStandardCalculationTemplate
    {
        public long CrossStandardCalculationTemplateID { get; set; }
    }
}
