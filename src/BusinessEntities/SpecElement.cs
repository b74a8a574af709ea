using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecElement
    {
        public int SpecElementID { get; set; }
    }
}
