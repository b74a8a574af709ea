/*
 * Holds its own int key and an optional 64-bit BatchID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class BatchTemplateAnalysis
    {
        public long? BatchID { get; set; }
        public int BatchTemplateAnalysisID { get; set; }
    }
}
