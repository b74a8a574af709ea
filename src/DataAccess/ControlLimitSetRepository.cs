/*
 * Wraps the generic Repository base for ControlLimitSet records, keyed on the long
 * ControlLimitSetID, with get-all, get-by-key, search and XML processing. Each method is one call
 * into the base, so errors and empty results come from there.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ControlLimitSetRepository : Repository<ControlLimitSet>
    {
        public ControlLimitSetRepository(string databaseName) : base(databaseName, "ControlLimitSetID")
        {
        }

        public List<ControlLimitSet> GetAllFromControlLimitSet()
        {
            return GetAll();
        }

        public ControlLimitSet GetControlLimitSetByControlLimitSetID(long controlLimitSetID)
        {
            return GetOne(controlLimitSetID);
        }

        /// <summary>
        /// bigint_ControlLimitSetID, bigint_ChartID, bigint_ChartTypeID, int_Sequence, string_CreatedBy, bigint_StatisticalAnalysisID, int_GroupID, int_DivisionID, int_Flags, int_LocationID, boolean_Active, int_Active_BoolOp, int_CreatedOn_DateOp, int_LastUpdatedOn_DateOp, string_LastUpdatedBy name no column of ControlLimitSet, so they filter nothing.
        /// </summary>
        public List<ControlLimitSet> GetControlLimitSetSearch(long? bigint_ControlLimitSetID, long? bigint_ChartID, long? bigint_ChartTypeID, int? int_Sequence, string string_CreatedBy, long? bigint_StatisticalAnalysisID, int? int_GroupID, int? int_DivisionID, short? int_Flags, int? int_LocationID, bool? boolean_Active, int? int_Active_BoolOp, int? int_CreatedOn_DateOp, int? int_LastUpdatedOn_DateOp, string string_LastUpdatedBy)
        {
            // Every filter is projected under its full type-prefixed name, such as bigint_ChartID.
            // Because int_Flags is declared short?, Search receives a short? value under that
            // name. The _BoolOp and _DateOp parameters are sent as separate int? properties of
            // their own.
            return Search(new { bigint_ControlLimitSetID, bigint_ChartID, bigint_ChartTypeID, int_Sequence, string_CreatedBy, bigint_StatisticalAnalysisID, int_GroupID, int_DivisionID, int_Flags, int_LocationID, boolean_Active, int_Active_BoolOp, int_CreatedOn_DateOp, int_LastUpdatedOn_DateOp, string_LastUpdatedBy });
        }

        /// <summary>
        /// The XML string is passed on untouched, so null or empty input reaches ProcessXML as
        /// given.
        /// </summary>
        public List<ControlLimitSet> ProcessManyControlLimitSetXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
