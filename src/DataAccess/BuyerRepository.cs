/*
 * Exposes Buyer records through the generic repository, keyed by BuyerID, with fetch-all,
 * fetch-by-id and a search that forwards its arguments to Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class BuyerRepository : Repository<Buyer>
    {
        public BuyerRepository(string databaseName) : base(databaseName, "BuyerID")
        {
        }

        public List<Buyer> GetAllFromBuyer()
        {
            return GetAll();
        }

        public Buyer GetBuyerByBuyerID(int buyerID)
        {
            return GetOne(buyerID);
        }

        /// <summary>
        /// divisionID, name, nameChinese, status, excludeTaxinOp, excludeDiscountOp, codePrefixOp, codePrefix name no column of Buyer, so they filter nothing.
        /// </summary>
        public List<Buyer> GetBuyerSearch(int? divisionID, int? buyerID, string name, string nameChinese, bool? status, int? excludeTaxinOp, int? excludeDiscountOp, int? codePrefixOp, string codePrefix)
        {
            // buyerID is the only argument absent from the list above, so it is the one value that
            // narrows the rows returned.
            return Search(new { divisionID, buyerID, name, nameChinese, status, excludeTaxinOp, excludeDiscountOp, codePrefixOp, codePrefix });
        }
    }
}
