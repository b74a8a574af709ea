/*
 * Holds only its integer key and no other fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateStandard
    {
        public int JobTemplateStandardID { get; set; }
    }
}
