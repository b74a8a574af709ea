using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorksheetMessage
    {
        public int JobWorksheetMessageID { get; set; }
    }
}
