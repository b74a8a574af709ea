using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DistributionListRepository : Repository<DistributionList>
    {
        public DistributionListRepository(string databaseName) : base(databaseName, "DistributionListID")
        {
        }

        public List<DistributionList> GetAllFromDistributionList()
        {
            return GetAll();
        }

        public DistributionList GetDistributionListByDistributionListID(int distributionListID)
        {
            return GetOne(distributionListID);
        }

        /// <summary>
        /// distributionGroupEmailStringOp, iGN, distributionGroupEmail name no column of DistributionList, so they filter nothing.
        /// iD is the key. The LastUpdatedBy operator filters nothing: the controller passes no value of
        /// its own.
        /// </summary>
        public List<DistributionList> GetDistributionListSearch(int? iD, string distributionGroupEmailStringOp, short? divisionID, int? divisionIDStringOp, bool? iGN, int? lastUpdatedByIDStringOp, int? locationIDStringOp, int? locationID, string distributionGroupEmail)
        {
            return Search(new { DistributionListID = iD, distributionGroupEmailStringOp, divisionID, DivisionIDOp = divisionIDStringOp, iGN, LastUpdatedByOp = lastUpdatedByIDStringOp, LocationIDOp = locationIDStringOp, locationID, distributionGroupEmail });
        }

        public List<DistributionList> ProcessManyDistributionListXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
