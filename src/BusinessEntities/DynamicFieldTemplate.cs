/*
 * Exposes only the template key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DynamicFieldTemplate
    {
        public int DynamicFieldTemplateID { get; set; }
    }
}
