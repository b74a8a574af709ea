/*
 * Holds an analysis code with two non-nullable ints, LocationID and AnalysisID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Analysis
    {
        public string AnalysisCode { get; set; }
        public int LocationID { get; set; }
        public int AnalysisID { get; set; }
    }
}
