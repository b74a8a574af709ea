using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingDataDetail
    {
        public int WeighingDataDetailID { get; set; }
    }
}
