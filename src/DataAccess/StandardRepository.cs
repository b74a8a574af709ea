using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardRepository : Repository<Standard>
    {
        public StandardRepository(string databaseName) : base(databaseName, "StandardID", "LocationID")
        {
        }

        public List<Standard> GetAllFromStandard()
        {
            return GetAll();
        }

        public List<Standard> GetLocationsByStandardIDs(List<string> standardIDs)
        {
            return GetManyIn("StandardID", standardIDs);
        }

        /// <summary>
        /// active, activeOp, allowOpenOp, certifiedValueOp, schemeIDOp, shortNameValue, standardCertifiedValueDate, standardNameValue, uncertainty name no column of Standard, so they filter nothing.
        /// </summary>
        public List<Standard> GetStandardSearch(bool? active, int? activeOp, string createdBy, int? allowOpenOp, int? certifiedValueOp, string lastUpdatedBy, int? createdByOp, int? createdOnOp, int? schemeIDOp, string shortName, int? lastUpdatedOnOp, int? locationIDOp, string standardName, string shortNameValue, string standardCertifiedValueDate, string standardID, string standardNameValue, string uncertainty)
        {
            return Search(new { active, activeOp, createdBy, allowOpenOp, certifiedValueOp, lastUpdatedBy, createdByOp, createdOnOp, schemeIDOp, shortName, lastUpdatedOnOp, locationIDOp, standardName, shortNameValue, standardCertifiedValueDate, standardID, standardNameValue, uncertainty });
        }

        public void Remove(object standardID, object locationID)
        {
            RemoveWhere(new Dictionary<string, object> { { "StandardID", standardID }, { "LocationID", locationID } });
        }
    }
}
