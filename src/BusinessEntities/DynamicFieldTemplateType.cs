/*
 * Exposes only the template type key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DynamicFieldTemplateType
    {
        public int DynamicFieldTemplateTypeID { get; set; }
    }
}
