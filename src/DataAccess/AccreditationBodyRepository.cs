/*
 * Gives typed, entity-named entry points for accreditation body rows by passing each call straight
 * to the generic Repository base, which it configures with the key column AccreditationBodyID.
 * Lookup by key, a multi-field search, a full list, a lookup by an ID string and an XML batch call
 * each forward their arguments unchanged and return the base's result.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AccreditationBodyRepository : Repository<AccreditationBody>
    {
        public AccreditationBodyRepository(string databaseName) : base(databaseName, "AccreditationBodyID")
        {
        }

        public AccreditationBody GetAccreditationBodyByAccreditationBodyID(int accreditationBodyID)
        {
            return GetOne(accreditationBodyID);
        }

        public List<AccreditationBody> GetAccreditationBodySearch(int? accreditationBodyID, string accreditationBodyName, string country, string accreditationBodyDescription, string accreditationLogoText, decimal? flags, bool? active, int? defaultMinReportThresholdOp, int? createdOnOp, int? lastUpdatedOnOp, string actionRequired)
        {
            // The anonymous object takes its property names from the parameters, so renaming a
            // parameter changes the name Search receives.
            return Search(new { accreditationBodyID, accreditationBodyName, country, accreditationBodyDescription, accreditationLogoText, flags, active, defaultMinReportThresholdOp, createdOnOp, lastUpdatedOnOp, actionRequired });
        }

        public List<AccreditationBody> GetAllFromAccreditationBody()
        {
            return GetAll();
        }

        public List<AccreditationBody> GetManyAccreditationBodyByAccreditationBodyIDs(string accreditationBodyIDs)
        {
            // The column name is passed literally here, separately from the one given to the base
            // constructor.
            return GetManyByIDString("AccreditationBodyID", accreditationBodyIDs);
        }

        public List<AccreditationBody> ProcessManyAccreditationBodyXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
