/*
 * Reads WeighingAlert records through the Repository base, keyed on WeighingAlertID, offering
 * list-all, fetch-by-id and a filter search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WeighingAlertRepository : Repository<WeighingAlert>
    {
        public WeighingAlertRepository(string databaseName) : base(databaseName, "WeighingAlertID")
        {
        }

        public List<WeighingAlert> GetAllFromWeighingAlert()
        {
            return GetAll();
        }

        public WeighingAlert GetWeighingAlertByWeighingAlertID(int weighingAlertID)
        {
            return GetOne(weighingAlertID);
        }

        /// <summary>
        /// passAlert, jobID, retainSampleID, readyToAnalyseAlert, readyToAnalyseAlertUpdateTypeID, dateEmailedOp, dateEmailed, weighingAlertTypeIDOp, alertEmailedOp, orderby name no column of WeighingAlert, so they filter nothing.
        /// </summary>
        public List<WeighingAlert> GetWeighingAlertSearch(long? weighingAlertID, int? passAlert, long? jobID, long? retainSampleID, int? readyToAnalyseAlert, int? readyToAnalyseAlertUpdateTypeID, string dateEmailedOp, string dateEmailed, int? weighingAlertTypeIDOp, int? alertEmailedOp, string orderby)
        {
            // After the summary's exclusions, weighingAlertID is the only argument left to filter
            // by. orderby is packed as one more key like the rest and is not applied as a sort by
            // this method.
            return Search(new { weighingAlertID, passAlert, jobID, retainSampleID, readyToAnalyseAlert, readyToAnalyseAlertUpdateTypeID, dateEmailedOp, dateEmailed, weighingAlertTypeIDOp, alertEmailedOp, orderby });
        }
    }
}
