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
        /// iD, distributionGroupEmailStringOp, divisionIDStringOp, iGN, lastUpdatedByIDStringOp, locationIDStringOp, distributionGroupEmail name no column of DistributionList, so they filter nothing.
        /// </summary>
        public List<DistributionList> GetDistributionListSearch(int? iD, string distributionGroupEmailStringOp, short? divisionID, int? divisionIDStringOp, bool? iGN, int? lastUpdatedByIDStringOp, int? locationIDStringOp, int? locationID, string distributionGroupEmail)
        {
            return Search(new { iD, distributionGroupEmailStringOp, divisionID, divisionIDStringOp, iGN, lastUpdatedByIDStringOp, locationIDStringOp, locationID, distributionGroupEmail });
        }

        public List<DistributionList> ProcessManyDistributionListXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
