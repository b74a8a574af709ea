using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobStorageRegimeRepository : Repository<JobStorageRegime>
    {
        public JobStorageRegimeRepository(string databaseName) : base(databaseName, "JobStorageRegimeID")
        {
        }

        public List<JobStorageRegime> GetManyJobStorageRegimeByIDs(string xmlFields, string searchField, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xmlFields, searchField, "", dbTransaction);
        }

        public List<JobStorageRegime> ProcessManyJobStorageRegimeXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
