using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleCategory
    {
        public int SampleCategoryID { get; set; }
    }
}
