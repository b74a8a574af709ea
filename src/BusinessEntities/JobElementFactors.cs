/*
 * Holds three decimal factors, A to C, for an element symbol on a job, with a type string, a
 * correction switch, an inter-element source ID and creation audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobElementFactors
    {
        public bool? ApplyCorrection { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ElementSymbol { get; set; }
        public decimal? FactorA { get; set; }
        public decimal? FactorB { get; set; }
        public decimal? FactorC { get; set; }
        public int? Flags { get; set; }
        public int? InterElementSource { get; set; }
        public int JobElementFactorsID { get; set; }
        public long? JobID { get; set; }
        public string Type { get; set; }
    }
}
