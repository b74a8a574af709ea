using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientStorageRegimeRepository : Repository<ClientStorageRegime>
    {
        public ClientStorageRegimeRepository(string databaseName) : base(databaseName, "ClientStorageRegimeID")
        {
        }

        public List<ClientStorageRegime> GetAllFromClientStorageRegime()
        {
            return GetAll();
        }
    }
}
