/*
 * Plain data holder for a weighing detail row, with no behaviour of its own.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingDataDetail
    {
        public string EnteredWeight { get; set; }
        public int WeighingDataDetailID { get; set; }
        public int? WeighingDataID { get; set; }
    }
}
