using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Weighing data joined with their details; a weighing without details gives one row with
    /// empty detail columns.
    /// </summary>
    public class WeighingDataAndDetailRepository : Repository
    {
        public WeighingDataAndDetailRepository(string databaseName) : base(databaseName)
        {
        }

        public List<WeighingDataAndDetail> GetWeighingDataAndDetailByJobID(long jobID)
        {
            return Query<WeighingDataAndDetail>(
                "SELECT d.WeighingDataID, d.JobID, d.ElementSymbol, d.TargetWeight, x.WeighingDataDetailID, x.EnteredWeight"
                + " FROM WeighingData d LEFT JOIN WeighingDataDetail x ON x.WeighingDataID = d.WeighingDataID"
                + " WHERE d.JobID = @jobID ORDER BY d.WeighingDataID, x.WeighingDataDetailID", new { jobID });
        }
    }
}
