using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PerformaRepository : Repository<Performa>
    {
        public PerformaRepository(string databaseName) : base(databaseName, "PerformaID")
        {
        }

        public Performa GetPerformaByPerformaID(int performaID)
        {
            return GetOne(performaID);
        }

        /// <summary>
        /// possiblyContaminated, promisedTAT, nominatedPrepLogID, comment, clientID, clientContactID, performaClass name no column of Performa, so they filter nothing.
        /// </summary>
        public List<Performa> GetPerformaSearch(bool? possiblyContaminated, int? promisedTAT, int? nominatedPrepLogID, string comment, int? clientID, int? clientContactID, string performaClass)
        {
            return Search(new { possiblyContaminated, promisedTAT, nominatedPrepLogID, comment, clientID, clientContactID, performaClass });
        }

        public List<Performa> GetPerformaByLocationID(int locationID)
        {
            return GetManyWhere(new { locationID });
        }

        /// <summary>
        /// Performas of the scheme at the location; a null locationID takes every location.
        /// </summary>
        public List<Performa> GetPerformaByLocationIDAndSchemeID(int? locationID, int? schemeID)
        {
            return Search(new { locationID, schemeID });
        }
    }
}
