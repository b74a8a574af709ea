/*
 * Reads SamplingStation rows through the inherited Repository<SamplingStation> calls, keyed on the
 * SamplingStationID column named in the constructor; each method forwards its arguments to one
 * base call and returns that result unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SamplingStationRepository : Repository<SamplingStation>
    {
        public SamplingStationRepository(string databaseName) : base(databaseName, "SamplingStationID")
        {
        }

        public List<SamplingStation> GetAllFromSamplingStation()
        {
            return GetAll();
        }

        public SamplingStation GetSamplingStationBySamplingStationID(int samplingStationID)
        {
            return GetOne(samplingStationID);
        }

        /// <summary>
        /// s, stringOp, s1, isActive, clientID, id, handedOverBy, qCSampleType, search name no column of SamplingStation, so they filter nothing.
        /// </summary>
        public List<SamplingStation> GetSamplingStationSearch(int? s, string stringOp, string s1, bool? isActive, int? clientID, short? id, int? handedOverBy, int? qCSampleType, string search)
        {
            // Search receives the nine values as properties of the same names, and a filter the
            // caller leaves out is still sent, as null.
            return Search(new { s, stringOp, s1, isActive, clientID, id, handedOverBy, qCSampleType, search });
        }
    }
}
