using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardItemRepository : Repository<StandardItem>
    {
        public StandardItemRepository(string databaseName) : base(databaseName, "StandardItemID")
        {
        }

        public List<StandardItem> GetAllFromStandardItem()
        {
            return GetAll();
        }

        public StandardItem GetStandardItemByStandardItemID(int standardItemID)
        {
            return GetOne(standardItemID);
        }

        /// <summary>
        /// schemeIDOp, locationIDOp, activeOp, standardIDOp, digestCodeOp, createdBy, elementIDOP, digestCode, lastUpdatedBy, uncertainty name no column of StandardItem, so they filter nothing.
        /// </summary>
        public List<StandardItem> GetStandardItemSearch(int? schemeIDOp, int? locationIDOp, int? activeOp, int? standardIDOp, int? digestCodeOp, string createdBy, int? elementIDOP, string digestCode, string lastUpdatedBy, string uncertainty)
        {
            return Search(new { schemeIDOp, locationIDOp, activeOp, standardIDOp, digestCodeOp, createdBy, elementIDOP, digestCode, lastUpdatedBy, uncertainty });
        }
    }
}
