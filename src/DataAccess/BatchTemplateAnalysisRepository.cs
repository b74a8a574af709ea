/*
 * Serves BatchTemplateAnalysis rows through the generic repository, keyed by
 * BatchTemplateAnalysisID. The getters forward to base lookups, the search packs its arguments
 * into one object for Search, and GetManyWhere fetches the rows for one batch by an exact match.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class BatchTemplateAnalysisRepository : Repository<BatchTemplateAnalysis>
    {
        public BatchTemplateAnalysisRepository(string databaseName) : base(databaseName, "BatchTemplateAnalysisID")
        {
        }

        public List<BatchTemplateAnalysis> GetAllFromBatchTemplateAnalysis()
        {
            return GetAll();
        }

        public BatchTemplateAnalysis GetBatchTemplateAnalysisByBatchTemplateAnalysisID(int batchTemplateAnalysisID)
        {
            return GetOne(batchTemplateAnalysisID);
        }

        /// <summary>
        /// batchEmailIDFrom, batchEmailIDTo, batchEmailIDOp, sampleEmailRequiredFrom, sampleEmailRequiredTo, sampleEmailDraftIDFrom, batchReportRequiredFrom, sampleEmailDraftIDTo, sampleEmailDraftIDOp, userIDTo, userIDFromOp, userIDToOp name no column of BatchTemplateAnalysis, so they filter nothing.
        /// </summary>
        public List<BatchTemplateAnalysis> GetBatchTemplateAnalysisSearch(long? batchIDFrom, long? batchIDTo, int? batchEmailIDFrom, int? batchEmailIDTo, int? batchEmailIDOp, bool? sampleEmailRequiredFrom, bool? sampleEmailRequiredTo, int? sampleEmailDraftIDFrom, bool? batchReportRequiredFrom, int? sampleEmailDraftIDTo, int? sampleEmailDraftIDOp, string userIDTo, string userIDFromOp, string userIDToOp)
        {
            // batchIDFrom and batchIDTo are absent from the list above, and their From and To
            // names mark them as the bounds on the batch id, so they carry the only filtering
            // here.
            return Search(new { batchIDFrom, batchIDTo, batchEmailIDFrom, batchEmailIDTo, batchEmailIDOp, sampleEmailRequiredFrom, sampleEmailRequiredTo, sampleEmailDraftIDFrom, batchReportRequiredFrom, sampleEmailDraftIDTo, sampleEmailDraftIDOp, userIDTo, userIDFromOp, userIDToOp });
        }

        public List<BatchTemplateAnalysis> GetBatchTemplateAnalysisByBatchID(long batchID)
        {
            // Unlike the search range, this takes one exact batch id; the property name batchID is
            // what GetManyWhere pairs with the column.
            return GetManyWhere(new { batchID });
        }
    }
}
