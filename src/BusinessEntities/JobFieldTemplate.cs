/*
 * Carries only its own integer key, with no other fields or behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobFieldTemplate
    {
        public int JobFieldTemplateID { get; set; }
    }
}
