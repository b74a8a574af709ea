/*
 * Carries only its own integer key, with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateSampleConfiguration
    {
        public int JobTemplateSampleConfigurationID { get; set; }
    }
}
