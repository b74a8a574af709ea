/*
 * Reads LimitType records through the Repository base, keyed on LimitTypeID: the full list, one
 * row by key, or a search over seven optional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LimitTypeRepository : Repository<LimitType>
    {
        public LimitTypeRepository(string databaseName) : base(databaseName, "LimitTypeID")
        {
        }

        public List<LimitType> GetAllFromLimitType()
        {
            return GetAll();
        }

        public LimitType GetLimitTypeByLimitTypeID(int limitTypeID)
        {
            return GetOne(limitTypeID);
        }

        /// <summary>
        /// limitTextSearch, descriptionSearch, createdBySearch, lastUpdatedOnSearchOperator, seqnSearch, lastUpdatedBySearch name no column of LimitType, so they filter nothing.
        /// </summary>
        public List<LimitType> GetLimitTypeSearch(int? limitTypeID, string limitTextSearch, string descriptionSearch, string createdBySearch, int? lastUpdatedOnSearchOperator, int? seqnSearch, string lastUpdatedBySearch)
        {
            // limitTypeID is the only one of the seven values that names a column, so only it can
            // narrow the result; the text, audit and sequence values pass through without effect.
            return Search(new { limitTypeID, limitTextSearch, descriptionSearch, createdBySearch, lastUpdatedOnSearchOperator, seqnSearch, lastUpdatedBySearch });
        }
    }
}
