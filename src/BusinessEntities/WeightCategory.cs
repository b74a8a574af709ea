using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeightCategory
    {
        public int WeightCategoryID { get; set; }
    }
}
