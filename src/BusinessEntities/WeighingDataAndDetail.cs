/*
 * Combined row whose WeighingDataID is non-nullable while WeighingDataDetailID is int?, so the
 * detail id can be null; both weights are strings that need parsing before arithmetic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingDataAndDetail
    {
        public string ElementSymbol { get; set; }
        public string EnteredWeight { get; set; }
        public long? JobID { get; set; }
        public string TargetWeight { get; set; }
        public int? WeighingDataDetailID { get; set; }
        public int WeighingDataID { get; set; }
    }
}
