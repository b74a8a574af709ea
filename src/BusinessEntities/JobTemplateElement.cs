/*
 * Carries only its own integer key and no other fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateElement
    {
        public int JobTemplateElementID { get; set; }
    }
}
