/*
 * Holds only its key, spelled InstrumentWorkFlowID with a capital F.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InstrumentWorkflow
    {
        public int InstrumentWorkFlowID { get; set; }
    }
}
