using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WeighingDataRepository : Repository<WeighingData>
    {
        public WeighingDataRepository(string databaseName) : base(databaseName, "WeighingDataID")
        {
        }

        public List<WeighingData> GetAllFromWeighingData()
        {
            return GetAll();
        }

        public WeighingData GetWeighingDataByWeighingDataID(int weighingDataID)
        {
            return GetOne(weighingDataID);
        }

        /// <summary>
        /// jobID, jobPrepID, jobSampleID, monitorData, jobPrepIDOp, jobSampleIDOp, targetWeight name no column of WeighingData, so they filter nothing.
        /// </summary>
        public List<WeighingData> GetWeighingDataSearch(long? weighingDataID, int? jobID, int? jobPrepID, int? jobSampleID, string monitorData, int? jobPrepIDOp, int? jobSampleIDOp, string targetWeight)
        {
            return Search(new { weighingDataID, jobID, jobPrepID, jobSampleID, monitorData, jobPrepIDOp, jobSampleIDOp, targetWeight });
        }
    }
}
