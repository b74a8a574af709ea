/*
 * Searches PerformaElement records and deletes them by parent through the generic Repository base,
 * keyed by "PerformaElementID". There is no single-record or all-records read here.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PerformaElementRepository : Repository<PerformaElement>
    {
        public PerformaElementRepository(string databaseName) : base(databaseName, "PerformaElementID")
        {
        }

        /// <summary>
        /// methodElementID, instrumentBlockID, instrumentFusionParameterId, manuallyEnteredInstrumentChannelId, sInstrument, sLocation, location, method, startError, finishError, password name no column of PerformaElement, so they filter nothing.
        /// </summary>
        public List<PerformaElement> GetPerformaElementSearch(int? methodElementID, int? instrumentBlockID, int? instrumentFusionParameterId, int? manuallyEnteredInstrumentChannelId, string sInstrument, string sLocation, string location, string method, int? startError, int? finishError, string password)
        {
            return Search(new { methodElementID, instrumentBlockID, instrumentFusionParameterId, manuallyEnteredInstrumentChannelId, sInstrument, sLocation, location, method, startError, finishError, password });
        }

        public void DeletePerformaElementsByPerformaID(int performaID)
        {
            // The member takes its name from the parameter, so the condition handed to RemoveWhere
            // is named performaID. It targets the elements of a Performa, not a single element by
            // its own key.
            RemoveWhere(new { performaID });
        }
    }
}
