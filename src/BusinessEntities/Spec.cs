using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Spec
    {
        public int SpecID { get; set; }
    }
}
