using System.Collections.Generic;
using System.Linq;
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
        /// schemeIDOp, locationIDOp, activeOp, createdBy, elementIDOP, lastUpdatedBy, uncertainty name no column of StandardItem, so they filter nothing.
        /// </summary>
        public List<StandardItem> GetStandardItemSearch(int? schemeIDOp, int? locationIDOp, int? activeOp, int? standardIDOp, int? digestCodeOp, string createdBy, int? elementIDOP, string digestCode, string lastUpdatedBy, string uncertainty)
        {
            return Search(new { schemeIDOp, locationIDOp, activeOp, standardIDOp, digestCodeOp, createdBy, elementIDOP, digestCode, lastUpdatedBy, uncertainty });
        }

        public List<StandardItem> GetStandardItemByStandradID(List<int> standardIDs)
        {
            return GetManyIn("StandardID", standardIDs);
        }

        /// <summary>
        /// The items of the standards that the job's results use.
        /// </summary>
        public List<StandardItem> GetStandardItemByJobID(long jobID)
        {
            return Query<StandardItem>("SELECT * FROM " + Table + " WHERE [StandardID] IN (SELECT [StandardID] FROM [Result] WHERE [JobID] = @jobID)", new { jobID });
        }

        /// <summary>
        /// Each argument is a comma-separated list that the item's column must be in; an empty
        /// list matches nothing.
        /// </summary>
        public List<StandardItem> GetAllFromStandardItemByElementbyDigestByStandardID(string elements, string digestcodes, string standardIDs)
        {
            return Query<StandardItem>("SELECT * FROM " + Table + " WHERE [Element] IN @elements AND [DigestCode] IN @digestcodes AND [StandardID] IN @standardIDs",
                new { elements = SplitList(elements), digestcodes = SplitList(digestcodes), standardIDs = SplitList(standardIDs) });
        }
    }
}
