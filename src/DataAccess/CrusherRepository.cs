/*
 * Exposes Crusher records through the generic Repository base, keyed on CrusherID, with get-all,
 * get-by-key and search methods.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CrusherRepository : Repository<Crusher>
    {
        public CrusherRepository(string databaseName) : base(databaseName, "CrusherID")
        {
        }

        public List<Crusher> GetAllFromCrusher()
        {
            return GetAll();
        }

        public Crusher GetCrusherByCrusherID(int crusherID)
        {
            return GetOne(crusherID);
        }

        /// <summary>
        /// active, iIsleID, sIsle, isleDescRpt, iCrusherSearch, crusherDescRpt name no column of Crusher, so they filter nothing.
        /// </summary>
        public List<Crusher> GetCrusherSearch(bool? active, int? iIsleID, string sIsle, string isleDescRpt, int? crusherID, int? iCrusherSearch, string crusherDescRpt)
        {
            // crusherID sits fifth in the parameter list and is the only filter outside the
            // non-filtering list. Each property is named after its parameter.
            return Search(new { active, iIsleID, sIsle, isleDescRpt, crusherID, iCrusherSearch, crusherDescRpt });
        }
    }
}
