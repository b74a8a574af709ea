/*
 * Holds its integer key alone, with no further state.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateFinalize
    {
        public int JobTemplateFinalizeID { get; set; }
    }
}
