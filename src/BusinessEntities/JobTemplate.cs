/*
 * Holds only its own integer key, with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplate
    {
        public int JobTemplateID { get; set; }
    }
}
