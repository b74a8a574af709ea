/*
 * Gives typed access to InstrumentWorkflowManager records through the generic Repository base,
 * keyed on "InstrumentWorkflowManagerID". Reads and a parameter search each forward their
 * arguments to one inherited call, with no state kept here.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentWorkflowManagerRepository : Repository<InstrumentWorkflowManager>
    {
        /// <summary>
        /// The key column literal passed to the base must match the entity's key exactly.
        /// </summary>
        public InstrumentWorkflowManagerRepository(string databaseName) : base(databaseName, "InstrumentWorkflowManagerID")
        {
        }

        public List<InstrumentWorkflowManager> GetAllFromInstrumentWorkflowManager()
        {
            return GetAll();
        }

        public InstrumentWorkflowManager GetInstrumentWorkflowManagerByInstrumentWorkflowManagerID(int instrumentWorkflowManagerID)
        {
            // The int id goes straight to GetOne.
            return GetOne(instrumentWorkflowManagerID);
        }

        /// <summary>
        /// processStepModeID, locationID, flashPointTypeID, instrumentWorkflowManagerName, instrumentWorkflowManagerDesc, active, instrumentFlashPointScaleID, safetyRatingId, offset name no column of InstrumentWorkflowManager, so they filter nothing.
        /// </summary>
        public List<InstrumentWorkflowManager> GetInstrumentWorkflowManagerSearch(int? processStepModeID, int? locationID, int? instrumentWorkflowManagerID, int? flashPointTypeID, string instrumentWorkflowManagerName, string instrumentWorkflowManagerDesc, bool? active, int? instrumentFlashPointScaleID, int? safetyRatingId, string offset)
        {
            // Search receives ten members in parameter order. instrumentWorkflowManagerID is
            // third, after processStepModeID and locationID, and each name is the parameter's own
            // spelling.
            return Search(new { processStepModeID, locationID, instrumentWorkflowManagerID, flashPointTypeID, instrumentWorkflowManagerName, instrumentWorkflowManagerDesc, active, instrumentFlashPointScaleID, safetyRatingId, offset });
        }
    }
}
