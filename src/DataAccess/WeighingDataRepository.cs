using System.Collections.Generic;
using System.Linq;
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
        /// jobPrepID, jobSampleID, monitorData, jobPrepIDOp, jobSampleIDOp name no column of WeighingData, so they filter nothing.
        /// </summary>
        public List<WeighingData> GetWeighingDataSearch(long? weighingDataID, int? jobID, int? jobPrepID, int? jobSampleID, string monitorData, int? jobPrepIDOp, int? jobSampleIDOp, string targetWeight)
        {
            return Search(new { weighingDataID, jobID, jobPrepID, jobSampleID, monitorData, jobPrepIDOp, jobSampleIDOp, targetWeight });
        }

        /// <summary>
        /// The job's weighing data whose ElementSymbol is one of the values in the XML list.
        /// </summary>
        public List<WeighingData> GetWeighingDataByJobIDandXML(long jobID, string elementSymbolXML)
        {
            return GetManyByField(elementSymbolXML, "ElementSymbol").Where(w => w.JobID == jobID).ToList();
        }

        /// <summary>
        /// Clears the entered weights (the WeighingDataDetail rows) of the job's weighing data for
        /// the elements in the XML list, so that those elements are weighed again.
        /// </summary>
        public void ReStoreWeight(long jobID, string elementSymbolXML)
        {
            InTransaction(transaction =>
            {
                var ids = GetManyByField(elementSymbolXML, "ElementSymbol", "", transaction).Where(w => w.JobID == jobID).Select(w => w.WeighingDataID).ToArray();
                return Execute("DELETE FROM " + Quote("WeighingDataDetail") + " WHERE " + Quote("WeighingDataID") + " IN @ids", new { ids }, transaction);
            });
        }
    }
}
