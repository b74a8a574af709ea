using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CostItemCriteriaRepository : Repository<CostItemCriteria>
    {
        public CostItemCriteriaRepository(string databaseName) : base(databaseName, "CostItemCriteriaID")
        {
        }

        public List<CostItemCriteria> GetAllFromCostItemCriteria()
        {
            return GetAll();
        }

        public CostItemCriteria GetCostItemCriteriaByCostItemCriteriaID(int costItemCriteriaID)
        {
            return GetOne(costItemCriteriaID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of CostItemCriteria, so they filter nothing.
        /// </summary>
        public List<CostItemCriteria> GetCostItemCriteriaSearch(int? arg0, int? arg1, string arg2, string arg3, string arg4, int? arg5, int? arg6, string arg7)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }
    }
}
