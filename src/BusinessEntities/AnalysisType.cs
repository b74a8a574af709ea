/*
 * Carries only AnalysisTypeID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AnalysisType
    {
        public int AnalysisTypeID { get; set; }
    }
}
