using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class OvenRepository : Repository<Oven>
    {
        public OvenRepository(string databaseName) : base(databaseName, "OvenID")
        {
        }

        public List<Oven> GetAllFromOven()
        {
            return GetAll();
        }

        public Oven GetOvenByOvenID(int ovenID)
        {
            return GetOne(ovenID);
        }

        /// <summary>
        /// isActive, iFS1Op, strFS1, strFS2, iFS2Type, iFS3Op, strFS3 name no column of Oven, so they filter nothing.
        /// </summary>
        public List<Oven> GetOvenSearch(bool? isActive, int? iFS1Op, string strFS1, string strFS2, int? iFS2Type, int? iFS3Op, string strFS3)
        {
            return Search(new { isActive, iFS1Op, strFS1, strFS2, iFS2Type, iFS3Op, strFS3 });
        }
    }
}
