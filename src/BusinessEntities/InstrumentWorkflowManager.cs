/*
 * Exposes only the manager key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InstrumentWorkflowManager
    {
        public int InstrumentWorkflowManagerID { get; set; }
    }
}
