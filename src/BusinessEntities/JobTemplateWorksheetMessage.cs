/*
 * Carries its own integer key alone, with no further state.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateWorksheetMessage
    {
        public int JobTemplateWorksheetMessageID { get; set; }
    }
}
