/*
 * Reads LimitCode rows through the Repository base, keyed on LimitCodeID: all of them, or a list
 * of those whose Code column equals the given string.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LimitCodeRepository : Repository<LimitCode>
    {
        public LimitCodeRepository(string databaseName) : base(databaseName, "LimitCodeID")
        {
        }

        public List<LimitCode> GetAllFromLimitCode()
        {
            return GetAll();
        }
    

        public List<LimitCode> GetLimitCodeByLimitCode(string code)
        {
            return GetManyWhere(new { Code = code });
        }
}
}
