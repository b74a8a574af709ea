/*
 * Gives typed access to InstrumentWorkflow records through the generic Repository base, keyed on
 * "InstrumentWorkFlowID" with a capital F. Reads and a parameter search each forward to one
 * inherited call. The search renames its id argument so that the name Search receives matches that
 * key.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentWorkflowRepository : Repository<InstrumentWorkflow>
    {
        /// <summary>
        /// Note the capital F in InstrumentWorkFlowID, unlike the class name. The search below
        /// names its member to match this spelling.
        /// </summary>
        public InstrumentWorkflowRepository(string databaseName) : base(databaseName, "InstrumentWorkFlowID")
        {
        }

        public List<InstrumentWorkflow> GetAllFromInstrumentWorkflow()
        {
            return GetAll();
        }

        public InstrumentWorkflow GetInstrumentWorkflowByInstrumentWorkFlowID(int instrumentWorkFlowID)
        {
            // The int id reaches GetOne unchanged.
            return GetOne(instrumentWorkFlowID);
        }

        /// <summary>
        /// locationID, instrumentID, processStepNo, processStepModeID, processStepID, overrideType, isActive, instrumentWorkflowManagerID, isActiveAndIsOverridden, instrumentQcLimit name no column of InstrumentWorkflow, so they filter nothing.
        /// </summary>
        public List<InstrumentWorkflow> GetInstrumentWorkflowSearch(int? workFlowID, int? locationID, int? instrumentID, int? processStepNo, int? processStepModeID, int? processStepID, string overrideType, bool? isActive, int? instrumentWorkflowManagerID, int? isActiveAndIsOverridden, string instrumentQcLimit)
        {
            // Only the first member is named explicitly: the parameter workFlowID is sent as
            // InstrumentWorkFlowID, the constructor's key name. The other ten members keep their
            // parameter names.
            return Search(new { InstrumentWorkFlowID = workFlowID, locationID, instrumentID, processStepNo, processStepModeID, processStepID, overrideType, isActive, instrumentWorkflowManagerID, isActiveAndIsOverridden, instrumentQcLimit });
        }
    }
}
