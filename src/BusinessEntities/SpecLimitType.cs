using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecLimitType
    {
        public int SpecLimitTypeID { get; set; }
    }
}
