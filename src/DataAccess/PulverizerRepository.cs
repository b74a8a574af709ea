using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PulverizerRepository : Repository<Pulverizer>
    {
        public PulverizerRepository(string databaseName) : base(databaseName, "PulverizerID")
        {
        }

        public List<Pulverizer> GetAllFromPulverizer()
        {
            return GetAll();
        }

        public Pulverizer GetPulverizerByPulverizerID(int pulverizerID)
        {
            return GetOne(pulverizerID);
        }

        /// <summary>
        /// isActive, iFS1Op, strFS1, iFS2Op, strFS2, iFS3Op, strFS3 name no column of Pulverizer, so they filter nothing.
        /// </summary>
        public List<Pulverizer> GetPulverizerSearch(bool? isActive, int? iFS1Op, string strFS1, int? iFS2Op, string strFS2, int? iFS3Op, string strFS3)
        {
            return Search(new { isActive, iFS1Op, strFS1, iFS2Op, strFS2, iFS3Op, strFS3 });
        }
    }
}
