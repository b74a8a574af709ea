using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingData
    {
        public int WeighingDataID { get; set; }
    }
}
