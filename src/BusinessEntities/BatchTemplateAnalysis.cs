using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class BatchTemplateAnalysis
    {
        public int BatchTemplateAnalysisID { get; set; }
    }
}
