using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EmailSpooler
    {
        public long EmailSpoolerID { get; set; }
    }
}
