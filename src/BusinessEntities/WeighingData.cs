/*
 * TargetWeight is text, not a number, so any weight comparison needs parsing first.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingData
    {
        public string ElementSymbol { get; set; }
        public long? JobID { get; set; }
        public string TargetWeight { get; set; }
        public int WeighingDataID { get; set; }
    }
}
