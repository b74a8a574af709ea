/*
 * Exposes only the import template key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InstrumentImportTemplate
    {
        public int InstrumentImportTemplateID { get; set; }
    }
}
