using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class UnitTypeRepository : Repository<UnitType>
    {
        public UnitTypeRepository(string databaseName) : base(databaseName, "UnitTypeID")
        {
        }

        public List<UnitType> GetAllFromUnitType()
        {
            return GetAll();
        }

        public UnitType GetUnitTypeByUnitTypeID(int unitTypeID)
        {
            return GetOne(unitTypeID);
        }

        /// <summary>
        /// al, comp, loc, as400comp, createdOnFrom, pt, createdOnTo, timeZone, td, affCompanyID, name name no column of UnitType, so they filter nothing.
        /// </summary>
        public List<UnitType> GetUnitTypeSearch(int? al, string comp, string loc, int? as400comp, DateTime? createdOnFrom, string pt, DateTime? createdOnTo, string timeZone, int? td, int? affCompanyID, string name)
        {
            return Search(new { al, comp, loc, as400comp, createdOnFrom, pt, createdOnTo, timeZone, td, affCompanyID, name });
        }
    }
}
