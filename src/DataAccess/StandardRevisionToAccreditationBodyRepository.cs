/*
 * Reads and writes StandardRevisionToAccreditationBody records whose key column is
 * StandardRevisionToAccreditationBodyID. Most methods forward to one inherited helper. Remove
 * deletes by a scheme-to-standard revision and division pair instead of by key.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardRevisionToAccreditationBodyRepository : Repository<StandardRevisionToAccreditationBody>
    {
        public StandardRevisionToAccreditationBodyRepository(string databaseName) : base(databaseName, "StandardRevisionToAccreditationBodyID")
        {
        }

        public List<StandardRevisionToAccreditationBody> GetAllFromStandardRevisionToAccreditationBody()
        {
            return GetAll();
        }

        public StandardRevisionToAccreditationBody GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyID(int standardRevisionToAccreditationBodyID)
        {
            return GetOne(standardRevisionToAccreditationBodyID);
        }

        /// <summary>
        /// propCreatedByRelOpt, propLastUpdatedByRelOpt, propActionRequiredRelOpt, propActionRequired name no column of StandardRevisionToAccreditationBody, so they filter nothing.
        /// </summary>
        public List<StandardRevisionToAccreditationBody> GetStandardRevisionToAccreditationBodySearch(int? standardRevisionToAccreditationBodyID, int? schemeToStandardRevisionID, int? accreditationBodyID, short? divisionID, int? locationID, decimal? minReportThreshold, int? propCreatedByRelOpt, int? propLastUpdatedByRelOpt, int? propActionRequiredRelOpt, string propActionRequired)
        {
            // The properties keep their parameter names. For example, minReportThreshold reaches
            // Search as a nullable decimal under that name.
            return Search(new { standardRevisionToAccreditationBodyID, schemeToStandardRevisionID, accreditationBodyID, divisionID, locationID, minReportThreshold, propCreatedByRelOpt, propLastUpdatedByRelOpt, propActionRequiredRelOpt, propActionRequired });
        }

        public List<StandardRevisionToAccreditationBody> ProcessManyStandardRevisionToAccreditationBodyXML(string xml)
        {
            // The XML batch goes to ProcessXML as given, and the resulting records are returned.
            return ProcessXML(xml);
        }

        public void Remove(int schemeToStandardRevisionID, short? divisionID)
        {
            // Both values go to RemoveWhere under the names schemeToStandardRevisionID and
            // divisionID. divisionID is nullable and is passed along as it is, null included, so
            // RemoveWhere decides how null is compared.
            RemoveWhere(new { schemeToStandardRevisionID, divisionID });
        }
    }
}
