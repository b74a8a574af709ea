/*
 * Gives typed access to InstrumentRun records through the generic Repository base, keyed on
 * "InstrumentRunID". Besides reads and a parameter search, it exposes a field-based lookup that
 * passes three caller strings to GetManyByField. Every method forwards its arguments without
 * changing them.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentRunRepository : Repository<InstrumentRun>
    {
        /// <summary>
        /// The key column literal goes to the base constructor unchecked.
        /// </summary>
        public InstrumentRunRepository(string databaseName) : base(databaseName, "InstrumentRunID")
        {
        }

        public List<InstrumentRun> GetAllFromInstrumentRun()
        {
            return GetAll();
        }

        public InstrumentRun GetInstrumentRunByInstrumentRunID(int instrumentRunID)
        {
            // The int id reaches GetOne with no validation here.
            return GetOne(instrumentRunID);
        }

        /// <summary>
        /// centriorstationid, instrumentid, departmentid, revenuecentreid, businessid, arg6, arg7, arg8, isAndSearch, iscombinedrun, status, sourcepath, sourcefilename, filetype name no column of InstrumentRun, so they filter nothing.
        /// </summary>
        public List<InstrumentRun> GetInstrumentRunSearch(int? centriorstationid, int? instrumentrunid, int? instrumentid, int? departmentid, int? revenuecentreid, int? businessid, string arg6, string arg7, string arg8, bool? isAndSearch, int? iscombinedrun, int? status, string sourcepath, string sourcefilename, string filetype)
        {
            // Members follow the parameter order, so centriorstationid comes before
            // instrumentrunid in the object Search receives. Their names are the lower-case
            // parameter names.
            return Search(new { centriorstationid, instrumentrunid, instrumentid, departmentid, revenuecentreid, businessid, arg6, arg7, arg8, isAndSearch, iscombinedrun, status, sourcepath, sourcefilename, filetype });
        }

        public List<InstrumentRun> GetManyInstrumentRunsByField(string xmlFields, string searchField, string extraParameter)
        {
            // All three strings, including the XML field list, pass to GetManyByField untouched.
            // How they combine is decided there, not here.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }
    }
}
