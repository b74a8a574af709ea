/*
 * Gives typed access to InstrumentRunDetail records through the generic Repository base, keyed on
 * "InstrumentRunDetailID". The class offers reads of all rows, a read by key and a parameter
 * search, each a single forwarded call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentRunDetailRepository : Repository<InstrumentRunDetail>
    {
        /// <summary>
        /// The key column name is an unchecked string handed to the base.
        /// </summary>
        public InstrumentRunDetailRepository(string databaseName) : base(databaseName, "InstrumentRunDetailID")
        {
        }

        public List<InstrumentRunDetail> GetAllFromInstrumentRunDetail()
        {
            return GetAll();
        }

        public InstrumentRunDetail GetInstrumentRunDetailByInstrumentRunDetailID(int instrumentRunDetailID)
        {
            // The int id is passed to GetOne as is.
            return GetOne(instrumentRunDetailID);
        }

        /// <summary>
        /// instrumentrunid, instrumentid, centriorstationid, departmentid, revenuecentreid, businessid, arg6, arg7, isAndSearch, status, origin, results name no column of InstrumentRunDetail, so they filter nothing.
        /// </summary>
        public List<InstrumentRunDetail> GetInstrumentRunDetailSearch(int? instrumentrunid, int? instrumentid, int? centriorstationid, int? departmentid, int? revenuecentreid, int? businessid, string arg6, string arg7, bool? isAndSearch, int? status, int? origin, string results)
        {
            // Search receives 12 members named after the lower-case parameters. No key member is
            // among them, so this search cannot narrow by InstrumentRunDetailID.
            return Search(new { instrumentrunid, instrumentid, centriorstationid, departmentid, revenuecentreid, businessid, arg6, arg7, isAndSearch, status, origin, results });
        }
    }
}
