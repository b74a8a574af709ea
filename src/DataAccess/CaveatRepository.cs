using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CaveatRepository : Repository<Caveat>
    {
        public CaveatRepository(string databaseName) : base(databaseName, "CaveatID")
        {
        }

        public List<Caveat> GetAllFromCaveat()
        {
            return GetAll();
        }

        public Caveat GetCaveatByCaveatID(int caveatID)
        {
            return GetOne(caveatID);
        }

        public List<Caveat> GetCaveatsByCaveatIDs(string caveatIDs)
        {
            return GetManyByIDString("CaveatID", caveatIDs);
        }

        public List<Caveat> ProcessManyCaveatXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
