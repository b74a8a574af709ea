using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Element
    {
        public int ElementID { get; set; }
    }
}
