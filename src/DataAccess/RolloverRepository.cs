using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class RolloverRepository : Repository<Rollover>
    {
        public RolloverRepository(string databaseName) : base(databaseName, "RollerID")
        {
        }

        public List<Rollover> GetAllFromRollover()
        {
            return GetAll();
        }

        public Rollover GetRolloverByRollerID(int rollerID)
        {
            return GetOne(rollerID);
        }

        /// <summary>
        /// mi1, mi2, mi3, mi4, mb1, mi5, mi6, ms1 name no column of Rollover, so they filter nothing.
        /// </summary>
        public List<Rollover> GetRolloverSearch(int? mi1, int? mi2, int? mi3, int? mi4, bool? mb1, int? mi5, int? mi6, string ms1)
        {
            return Search(new { mi1, mi2, mi3, mi4, mb1, mi5, mi6, ms1 });
        }
    

        public List<Rollover> GetRolloverByUnitID(int unitID)
        {
            return GetManyWhere(new { UnitID = unitID });
        }
}
}
