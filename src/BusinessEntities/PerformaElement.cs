using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PerformaElement
    {
        public int PerformaElementID { get; set; }
    }
}
