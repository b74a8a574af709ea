/*
 * Reads ChartSet rows through the generic Repository base: the constructor hands it the database
 * name and ChartSetID as the key column, and each public method forwards to one base call. The
 * search method packs its arguments into one anonymous object for Search, renaming a few and
 * turning the LockedOn ticks into a DateTime first.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChartSetRepository : Repository<ChartSet>
    {
        public ChartSetRepository(string databaseName) : base(databaseName, "ChartSetID")
        {
        }

        public List<ChartSet> GetAllFromChartSet()
        {
            return GetAll();
        }

        /// <summary>
        /// Unlike most repositories beside it, the ChartSet key is taken as a long.
        /// </summary>
        public ChartSet GetChartSetByChartSetID(long chartSetID)
        {
            return GetOne(chartSetID);
        }

        /// <summary>
        /// lockedOnTicks is LockedOn given as DateTime ticks.
        /// </summary>
        public List<ChartSet> GetChartSetSearch(long? chartSetID, string description, string lockedBy, string lastUpdatedBy, int? chartStatusID, int? chartConfigurationID, int? schemeID, int? instrumentID, int? standardID, short? assessmentStatusID, int? divisionID, bool? active, long? lockedOnTicks, int? locationID, int? instrumentOperatorID, int? assessmentStatusOperatorID, string chartSetName)
        {
            // A null lockedOnTicks stays null; otherwise the ticks count 100-nanosecond steps from
            // 0001-01-01, so 864000000000 becomes 0001-01-02, and a value outside DateTime's tick
            // range throws ArgumentOutOfRangeException before Search is reached.
            return Search(new { chartSetID, description, lockedBy, lastUpdatedBy, chartStatusID, chartConfigurationID, schemeID, instrumentID, standardID, assessmentStatusID, divisionID, active, LockedOn = lockedOnTicks == null ? (DateTime?)null : new DateTime(lockedOnTicks.Value), locationID, InstrumentIDOp = instrumentOperatorID, AssessmentStatusIDOp = assessmentStatusOperatorID, chartSetName });
        }

        public List<ChartSet> ProcessManyChartSetXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
