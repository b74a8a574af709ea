using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecTypeRepository : Repository<SpecType>
    {
        public SpecTypeRepository(string databaseName) : base(databaseName, "SpecTypeID")
        {
        }

        public SpecType GetSpecTypeBySpecTypeID(int specTypeID)
        {
            return GetOne(specTypeID);
        }

        public List<SpecType> GetAllFromSpecType()
        {
            return GetAll();
        }

        /// <summary>
        /// services, date, saAnalysis, created, modified, deleted and status name no column of
        /// SpecType, so they filter nothing.
        /// </summary>
        public List<SpecType> GetSpecTypeSearch(int? services, int? date, int? saAnalysis, int? created, int? modified, int? deleted, string status)
        {
            return Search(new { services, date, saAnalysis, created, modified, deleted, status });
        }
    }
}
