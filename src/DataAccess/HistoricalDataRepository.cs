/*
 * Gives callers typed access to HistoricalData records by wrapping the generic Repository base.
 * The constructor passes the base a database name and the key column name "HistoricalDataID". Each
 * public method then hands its arguments, unchanged, to exactly one inherited call: GetAll,
 * GetOne, Search or ProcessXML. The class keeps no state of its own, so the only order the code
 * needs is construction before use.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class HistoricalDataRepository : Repository<HistoricalData>
    {
        /// <summary>
        /// The key column name is a plain string literal, and nothing here checks it against the
        /// entity, so a spelling change breaks silently rather than at compile time.
        /// </summary>
        public HistoricalDataRepository(string databaseName) : base(databaseName, "HistoricalDataID")
        {
        }

        public List<HistoricalData> GetAllFromHistoricalData()
        {
            return GetAll();
        }

        /// <summary>
        /// The id is a long and goes straight to GetOne with no range check here, so zero or
        /// negative values reach the base as given.
        /// </summary>
        public HistoricalData GetHistoricalDataByHistoricalDataID(long historicalDataID)
        {
            return GetOne(historicalDataID);
        }

        /// <summary>
        /// jobID, productCategory, resultIsWarning, totalResultGTE, totalResultLTE, evaluatedResultGTE, evaluatedResultLTE, partialLastUpdatedBy, isNew, isApproved, isNotApproved, isAmended name no column of HistoricalData, so they filter nothing.
        /// </summary>
        public List<HistoricalData> GetHistoricalDataSearch(long? jobID, short? divisionID, int? locationID, int? clientID, int? productID, string productCategory, int? gradeID, int? schemeID, string elementName, int? preformedHeaderID, int? unitID, string productSubCategory, string pilotType, string pilotFrequency, string createdBy, DateTime? lastPilotDate, bool? resultIsWarning, decimal? totalResultGTE, decimal? totalResultLTE, decimal? evaluatedResultGTE, decimal? evaluatedResultLTE, bool? active, int? isPilotFirstSample, int? departmentID, int? historicalDataID, int? partialLastUpdatedBy, string lastUpdatedBy, bool? isNew, bool? isApproved, bool? isNotApproved, bool? isAmended)
        {
            // Each member of the anonymous object takes its name from its variable, so renaming a
            // parameter renames the property Search receives. With every argument null, Search
            // still gets all 31 members, each null. The historicalDataID filter here is an int?,
            // while the lookup above takes a long.
            return Search(new { jobID, divisionID, locationID, clientID, productID, productCategory, gradeID, schemeID, elementName, preformedHeaderID, unitID, productSubCategory, pilotType, pilotFrequency, createdBy, lastPilotDate, resultIsWarning, totalResultGTE, totalResultLTE, evaluatedResultGTE, evaluatedResultLTE, active, isPilotFirstSample, departmentID, historicalDataID, partialLastUpdatedBy, lastUpdatedBy, isNew, isApproved, isNotApproved, isAmended });
        }

        public List<HistoricalData> ProcessManyHistoricalDataXML(string xml)
        {
            // The XML text goes to ProcessXML exactly as received; this class neither parses nor
            // validates it.
            return ProcessXML(xml);
        }
    }
}
