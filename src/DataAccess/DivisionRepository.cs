/*
 * Reads Division records keyed on DivisionID, a short column, so both the lookup and the search
 * take short values rather than int.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DivisionRepository : Repository<Division>
    {
        public DivisionRepository(string databaseName) : base(databaseName, "DivisionID")
        {
        }

        public List<Division> GetAllFromDivision()
        {
            return GetAll();
        }

        public Division GetDivisionByDivisionID(short divisionID)
        {
            return GetOne(divisionID);
        }

        /// <summary>
        /// iDStr, nameStr, flags, retentionYears, active, countryCode name no column of Division, so they filter nothing.
        /// </summary>
        public List<Division> GetDivisionSearch(short? divisionID, string iDStr, string nameStr, int? flags, int? retentionYears, int? active, string countryCode)
        {
            // divisionID is the one argument here whose name matches a Division column, so it is
            // the only one that narrows the search.
            return Search(new { divisionID, iDStr, nameStr, flags, retentionYears, active, countryCode });
        }
    }
}
